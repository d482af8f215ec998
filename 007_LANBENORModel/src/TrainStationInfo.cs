/*
 * Defines two wire structs for train listings between two stations. TrainBetweenTwoStationInfoNode
 * carries one train's name, type, stations, times, price text, distance, several int fields and
 * buy-button state, plus a list of TrainLetfTicketsAndPrice entries. Each entry holds a seat type
 * name, a price and a left-ticket text. Both structs follow the ProtocolStruct pattern: WriteTo
 * writes every property under a fixed tag in declaration order, ReadFrom reads the same tags back,
 * and Display appends each value with its name. Times, prices and ticket counts are kept as
 * strings, so any parsing or formatting happens outside these classes.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TrainBetweenTwoStationInfoNode : ProtocolStruct
    {
      /// <summary>
      /// Strings start empty and ints start at zero, but the seat list starts null. Callers must
      /// null-check vecTrainPriceAndLeftTickets before iterating a node that was built here and
      /// never decoded.
      /// </summary>
      public TrainBetweenTwoStationInfoNode()
      {
              pzl = string.Empty;
              pzm  = 0;
              pzn = string.Empty;
              pzo = string.Empty;
              pzp = string.Empty;
              pzq = string.Empty;
              pzr  = 0;
              pzs = string.Empty;
              pzt = string.Empty;
              pzu  = 0;
              pzv  = 0;
              pzw  = 0;
              pzx  = 0;
              pzy = null;
              pzz = string.Empty;
              qaa = string.Empty;
              qab  = 0;
        }

      private string pzl;
      public string sTrainName
      {
        get { return pzl; }
        set { pzl = value; }
      }
      private int pzm;
      public int iTrainType
      {
        get { return pzm; }
        set { pzm = value; }
      }
      private string pzn;
      public string sFromStation
      {
        get { return pzn; }
        set { pzn = value; }
      }
      private string pzo;
      public string sDepartTime
      {
        get { return pzo; }
        set { pzo = value; }
      }
      private string pzp;
      public string sToStation
      {
        get { return pzp; }
        set { pzp = value; }
      }
      private string pzq;
      public string sArriveTime
      {
        get { return pzq; }
        set { pzq = value; }
      }
      /// <summary>
      /// iJourneyTime and iDistance are plain ints with no unit enforced here; nothing in this
      /// struct validates or converts them.
      /// </summary>
      private int pzr;
      public int iJourneyTime
      {
        get { return pzr; }
        set { pzr = value; }
      }
      private string pzs;
      public string sPrice
      {
        get { return pzs; }
        set { pzs = value; }
      }
      private string pzt;
      public string sPriceDetail
      {
        get { return pzt; }
        set { pzt = value; }
      }
      private int pzu;
      public int iDistance
      {
        get { return pzu; }
        set { pzu = value; }
      }
      private int pzv;
      public int iIsFromStationQidian
      {
        get { return pzv; }
        set { pzv = value; }
      }
      private int pzw;
      public int iIsToStationZhongdian
      {
        get { return pzw; }
        set { pzw = value; }
      }
      /// <summary>
      /// iDayOfArriveTime is kept apart from the string sArriveTime. This struct never combines the
      /// two, so any code that needs a full arrival moment has to join them itself.
      /// </summary>
      private int pzx;
      public int iDayOfArriveTime
      {
        get { return pzx; }
        set { pzx = value; }
      }
      private List<TrainLetfTicketsAndPrice> pzy;
      public List<TrainLetfTicketsAndPrice> vecTrainPriceAndLeftTickets
      {
        get { return pzy; }
        set { pzy = value; }
      }
      private string pzz;
      public string sBuyTicketTips
      {
        get { return pzz; }
        set { pzz = value; }
      }
      private string qaa;
      public string sBuyTicketButtonText
      {
        get { return qaa; }
        set { qaa = value; }
      }
      private int qab;
      public int iBuyTicketButtonStatus
      {
        get { return qab; }
        set { qab = value; }
      }
      /// <summary>
      /// Seventeen properties are written under tags 0 to 16. A new field needs an unused tag, and
      /// the same tag must be added in ReadFrom, with a matching line in Display to keep the
      /// printed view complete.
      /// </summary>
      public override void WriteTo(ProtocolEncodeStream es)
      {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(sTrainName, 0);
        _os.Write(iTrainType, 1);
        _os.Write(sFromStation, 2);
        _os.Write(sDepartTime, 3);
        _os.Write(sToStation, 4);
        _os.Write(sArriveTime, 5);
        _os.Write(iJourneyTime, 6);
        _os.Write(sPrice, 7);
        _os.Write(sPriceDetail, 8);
        _os.Write(iDistance, 9);
        _os.Write(iIsFromStationQidian, 10);
        _os.Write(iIsToStationZhongdian, 11);
        _os.Write(iDayOfArriveTime, 12);
        // The nested list is handed to the stream whole. Its elements are TrainLetfTicketsAndPrice
        // values, which are ProtocolStructs themselves.
        _os.Write(vecTrainPriceAndLeftTickets, 13);
        _os.Write(sBuyTicketTips, 14);
        _os.Write(sBuyTicketButtonText, 15);
        _os.Write(iBuyTicketButtonStatus, 16);
      }

      /// <summary>
      /// This mirrors WriteTo tag for tag. A decoded list replaces the property's previous
      /// reference instead of being merged into it.
      /// </summary>
      public override void ReadFrom(ProtocolDecodeStream _is)
      {
        sTrainName = _is.Read(sTrainName, 0, false);
        iTrainType = _is.Read(iTrainType, 1, false);
        sFromStation = _is.Read(sFromStation, 2, false);
        sDepartTime = _is.Read(sDepartTime, 3, false);
        sToStation = _is.Read(sToStation, 4, false);
        sArriveTime = _is.Read(sArriveTime, 5, false);
        iJourneyTime = _is.Read(iJourneyTime, 6, false);
        sPrice = _is.Read(sPrice, 7, false);
        sPriceDetail = _is.Read(sPriceDetail, 8, false);
        iDistance = _is.Read(iDistance, 9, false);
        iIsFromStationQidian = _is.Read(iIsFromStationQidian, 10, false);
        iIsToStationZhongdian = _is.Read(iIsToStationZhongdian, 11, false);
        iDayOfArriveTime = _is.Read(iDayOfArriveTime, 12, false);
        vecTrainPriceAndLeftTickets = _is.Read(vecTrainPriceAndLeftTickets, 13, false);
        sBuyTicketTips = _is.Read(sBuyTicketTips, 14, false);
        sBuyTicketButtonText = _is.Read(sBuyTicketButtonText, 15, false);
        iBuyTicketButtonStatus = _is.Read(iBuyTicketButtonStatus, 16, false);
      }
      /// <summary>
      /// Fields are printed in declaration order, all at the _level passed in; nested seat entries
      /// come through the same Display call as the scalar fields.
      /// </summary>
      public override void Display(StringBuilder _os, int _level)
      {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(sTrainName, "sTrainName");
        _ds.Display(iTrainType, "iTrainType");
        _ds.Display(sFromStation, "sFromStation");
        _ds.Display(sDepartTime, "sDepartTime");
        _ds.Display(sToStation, "sToStation");
        _ds.Display(sArriveTime, "sArriveTime");
        _ds.Display(iJourneyTime, "iJourneyTime");
        _ds.Display(sPrice, "sPrice");
        _ds.Display(sPriceDetail, "sPriceDetail");
        _ds.Display(iDistance, "iDistance");
        _ds.Display(iIsFromStationQidian, "iIsFromStationQidian");
        _ds.Display(iIsToStationZhongdian, "iIsToStationZhongdian");
        _ds.Display(iDayOfArriveTime, "iDayOfArriveTime");
        _ds.Display(vecTrainPriceAndLeftTickets, "vecTrainPriceAndLeftTickets");
        _ds.Display(sBuyTicketTips, "sBuyTicketTips");
        _ds.Display(sBuyTicketButtonText, "sBuyTicketButtonText");
        _ds.Display(iBuyTicketButtonStatus, "iBuyTicketButtonStatus");
      }
    }
  /// <summary>
  /// Seat-level entry held in a node's list. All three values are strings, so a price or ticket
  /// count that looks numeric is neither checked nor parsed here.
  /// </summary>
  public sealed class TrainLetfTicketsAndPrice : ProtocolStruct
  {
    public TrainLetfTicketsAndPrice()
    {
              qac = string.Empty;
              qad = string.Empty;
              qae = string.Empty;
        }

    private string qac;
    public string sSeatTypeName
    {
      get { return qac; }
      set { qac = value; }
    }
    private string qad;
    public string sPrice
    {
      get { return qad; }
      set { qad = value; }
    }
    private string qae;
    public string sLeftTicket
    {
      get { return qae; }
      set { qae = value; }
    }
    /// <summary>
    /// Tag numbering starts again at 0 in this struct, as it does in every struct in these files,
    /// even though the struct is itself written inside the node's tag 13.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream es)
    {
      ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
      _os.Write(sSeatTypeName, 0);
      _os.Write(sPrice, 1);
      _os.Write(sLeftTicket, 2);
    }

    /// <summary>
    /// Reads the same three tags WriteTo uses, assigning each result back to its property.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
      sSeatTypeName = _is.Read(sSeatTypeName, 0, false);
      sPrice = _is.Read(sPrice, 1, false);
      sLeftTicket = _is.Read(sLeftTicket, 2, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
      _ds.Display(sSeatTypeName, "sSeatTypeName");
      _ds.Display(sPrice, "sPrice");
      _ds.Display(sLeftTicket, "sLeftTicket");
    }
  }
}
