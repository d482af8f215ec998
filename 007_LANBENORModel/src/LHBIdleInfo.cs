/*
 * Message types for LHB data, exchanged as four request/response pairs plus the records nested
 * inside the responses. Each type derives from ProtocolStruct and overrides WriteTo, ReadFrom and
 * Display. Each of these types writes its fields with tag numbers counted from 0 in declaration
 * order, reads the same tags back, and displays them under their property names. The four
 * responses share a leading layout of iRetCode at tag 0 and sRetMsg at tag 1. Data nests downward:
 * LHBIdleDailyTradeRsp holds LHBIdleDailyTrade items, each holding LHBIdleStockTrade items, which
 * in turn hold LHBIdleCompanyTrade lists.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	  /// <summary>
	  /// One seat's trading on the list date. Tags 0 and 1 carry the seat ID and name, and tag 2
	  /// carries its per-stock trades. It arrives as an element of
	  /// LHBIdleDailyTradeRsp.vDailyTrade.
	  /// </summary>
	  public sealed class LHBIdleDailyTrade : ProtocolStruct
  {
    
    public LHBIdleDailyTrade()
    {
    }
    /// <summary>
    /// 席位ID（长线/短线）
    /// </summary>
     private string _sIdleID =  string.Empty;
    public string sIdleID
    {
      get { return _sIdleID; }
      set { _sIdleID = value; }
      
    }
    /// <summary>
    /// 席位名称
    /// </summary>
     private string _sIdleName =  string.Empty;
    public string sIdleName
    {
      get { return _sIdleName; }
      set { _sIdleName = value; }
      
    }
    /// <summary>
    /// 席位-个股交易列表
    /// </summary>
     private List<LHBIdleStockTrade> _vStockTrade = default(List<LHBIdleStockTrade>);
    /// <summary>
    /// Starts as null, unlike the string fields, which start as string.Empty. Code that iterates it
    /// must handle null until the list is assigned or decoded.
    /// </summary>
    public List<LHBIdleStockTrade> vStockTrade
    {
      get { return _vStockTrade; }
      set { _vStockTrade = value; }
      
    }

   
    /// <summary>
    /// Wraps es in a new ProtocolEncodeStream and writes each field under its tag. The tags 0, 1
    /// and 2 here must stay identical to those used in ReadFrom, or a round trip puts values into
    /// the wrong fields.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_sIdleID, 0);
      _os.Write(_sIdleName, 1);
      _os.Write< LHBIdleStockTrade>(_vStockTrade, 2);
    }
    
    
    /// <summary>
    /// Passes each field's current value together with its tag and stores the returned value back
    /// into the field. A new field needs the next free tag (3 here) in WriteTo, ReadFrom and
    /// Display alike.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _sIdleID = _is.Read( _sIdleID, 0, false);
      _sIdleName = _is.Read( _sIdleName, 1, false);
      _vStockTrade = _is.Read<LHBIdleStockTrade>( _vStockTrade, 2, false);
    }

    
    /// <summary>
    /// Lists the fields in tag order under their property names, handing _level unchanged to the
    /// ProtocolDisplayer it creates.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_sIdleID, "sIdleID");
      _ds.Display(_sIdleName, "sIdleName");
      _ds.Display(_vStockTrade, "vStockTrade");
    }

  }


  /// <summary>
  /// Request answered by LHBIdleDailyTradeRsp. Its only field is the date string at tag 0.
  /// </summary>
  public sealed class LHBIdleDailyTradeReq : ProtocolStruct
  {
    
    /// <summary>
    /// 默认构造函数
    /// </summary>
    public LHBIdleDailyTradeReq()
    {
    }
    /// <summary>
    /// 龙虎榜日期，为空取最新数据
    /// 日期格式：yyyyMMdd
    /// </summary>
     private string _sDate =  string.Empty;
    public string sDate
    {
      get { return _sDate; }
      set { _sDate = value; }
      
    }

   
    /// <summary>
    /// Only tag 0 exists, so the matching ReadFrom must read tag 0 and nothing else.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_sDate, 0);
    }
    
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _sDate = _is.Read( _sDate, 0, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_sDate, "sDate");
    }

  }
  

  /// <summary>
  /// Response carrying the daily seat trades for one list date. Tags 0 and 1 hold status, tag 2 the
  /// date of the returned list, and tag 3 the per-seat records.
  /// </summary>
  public sealed class LHBIdleDailyTradeRsp : ProtocolStruct
  {
    
    public LHBIdleDailyTradeRsp()
    {
    }
    /// <summary>
    /// 错误码
    /// </summary>
     private int _iRetCode = default(int);
    public int iRetCode
    {
      get { return _iRetCode; }
      set { _iRetCode = value; }
      
    }
    /// <summary>
    /// 错误原因
    /// </summary>
     private string _sRetMsg =  string.Empty;
    public string sRetMsg
    {
      get { return _sRetMsg; }
      set { _sRetMsg = value; }
      
    }
    /// <summary>
    /// 榜单日期
    /// </summary>
     private string _sDate =  string.Empty;
    /// <summary>
    /// The date of the data actually returned. A caller that sent an empty request date can read
    /// this to learn which date it received.
    /// </summary>
    public string sDate
    {
      get { return _sDate; }
      set { _sDate = value; }
      
    }
    /// <summary>
    /// 该榜单日期下，席位每日交易数据
    /// </summary>
     private List<LHBIdleDailyTrade> _vDailyTrade = default(List<LHBIdleDailyTrade>);
    /// <summary>
    /// Null until assigned or decoded, like every list field in these types. One element exists per
    /// seat.
    /// </summary>
    public List<LHBIdleDailyTrade> vDailyTrade
    {
      get { return _vDailyTrade; }
      set { _vDailyTrade = value; }
      
    }

   
    /// <summary>
    /// The status fields come first at tags 0 and 1, matching the other responses here. Adding
    /// fields means continuing from tag 4.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_iRetCode, 0);
      _os.Write(_sRetMsg, 1);
      _os.Write(_sDate, 2);
      _os.Write< LHBIdleDailyTrade>(_vDailyTrade, 3);
    }
    
    
    /// <summary>
    /// Reads the four tags in the same order WriteTo writes them. The list's element type,
    /// LHBIdleDailyTrade, is given explicitly so the decoder knows what to build for each item.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _iRetCode = _is.Read( _iRetCode, 0, false);
      _sRetMsg = _is.Read( _sRetMsg, 1, false);
      _sDate = _is.Read( _sDate, 2, false);
      _vDailyTrade = _is.Read<LHBIdleDailyTrade>( _vDailyTrade, 3, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_iRetCode, "iRetCode");
      _ds.Display(_sRetMsg, "sRetMsg");
      _ds.Display(_sDate, "sDate");
      _ds.Display(_vDailyTrade, "vDailyTrade");
    }

  }
  
  

  /// <summary>
  /// Profile of one seat: its ID, name, free-text story at tag 2, and the LHBCompany list at tag 3.
  /// It is carried singly, not in a list, by LHBIdleDetailRsp.
  /// </summary>
  public sealed class LHBIdleDetail : ProtocolStruct
  {
    
    public LHBIdleDetail()
    {
    }
    /// <summary>
    /// 长期/短期游资ID
    /// </summary>
     private string _sIdleID =  string.Empty;
    public string sIdleID
    {
      get { return _sIdleID; }
      set { _sIdleID = value; }
      
    }
    /// <summary>
    /// 席位名称
    /// </summary>
     private string _sIdleName =  string.Empty;
    public string sIdleName
    {
      get { return _sIdleName; }
      set { _sIdleName = value; }
      
    }
    /// <summary>
    /// 席位故事
    /// </summary>
     private string _sStory =  string.Empty;
    public string sStory
    {
      get { return _sStory; }
      set { _sStory = value; }
      
    }
    /// <summary>
    /// 该游资操作券商列表
    /// </summary>
     private List<LHBCompany> _vCompany = default(List<LHBCompany>);
    /// <summary>
    /// Null by default. Each element is an LHBCompany record that the decoder builds through the
    /// generic Read.
    /// </summary>
    public List<LHBCompany> vCompany
    {
      get { return _vCompany; }
      set { _vCompany = value; }
      
    }

   
    /// <summary>
    /// Writes four tags, 0 to 3. The story string sits between the name and the list, so the list's
    /// tag is 3, not 2.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_sIdleID, 0);
      _os.Write(_sIdleName, 1);
      _os.Write(_sStory, 2);
      _os.Write< LHBCompany>(_vCompany, 3);
    }
    
    
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _sIdleID = _is.Read( _sIdleID, 0, false);
      _sIdleName = _is.Read( _sIdleName, 1, false);
      _sStory = _is.Read( _sStory, 2, false);
      _vCompany = _is.Read<LHBCompany>( _vCompany, 3, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_sIdleID, "sIdleID");
      _ds.Display(_sIdleName, "sIdleName");
      _ds.Display(_sStory, "sStory");
      _ds.Display(_vCompany, "vCompany");
    }

  }


  /// <summary>
  /// Request answered by LHBIdleDetailRsp. Its seat ID carries the same field comment as
  /// LHBIdleDailyTrade.sIdleID, so an ID taken from a daily-trade record can be sent here.
  /// </summary>
  public sealed class LHBIdleDetailReq : ProtocolStruct
  {
    
    /// <summary>
    /// 默认构造函数
    /// </summary>
    public LHBIdleDetailReq()
    {
    }
    /// <summary>
    /// 席位ID（长线/短线）
    /// </summary>
     private string _sIdleID =  string.Empty;
    public string sIdleID
    {
      get { return _sIdleID; }
      set { _sIdleID = value; }
      
    }

   
    /// <summary>
    /// Writes only the seat ID at tag 0.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_sIdleID, 0);
    }
    
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _sIdleID = _is.Read( _sIdleID, 0, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_sIdleID, "sIdleID");
    }

  }
  

  /// <summary>
  /// Response for one seat's detail. Unlike the other responses, tag 2 holds a single nested struct
  /// rather than a list.
  /// </summary>
  public sealed class LHBIdleDetailRsp : ProtocolStruct
  {
    
    public LHBIdleDetailRsp()
    {
    }
    /// <summary>
    /// 错误码
    /// </summary>
     private int _iRetCode = default(int);
    public int iRetCode
    {
      get { return _iRetCode; }
      set { _iRetCode = value; }
      
    }
    /// <summary>
    /// 错误原因
    /// </summary>
     private string _sRetMsg =  string.Empty;
    public string sRetMsg
    {
      get { return _sRetMsg; }
      set { _sRetMsg = value; }
      
    }
    /// <summary>
    /// 主力游资详情
    /// </summary>
     private LHBIdleDetail _stIdleDetail = default(LHBIdleDetail);
    /// <summary>
    /// Null by default. Until a response has been decoded or the property set, Display and WriteTo
    /// receive null here.
    /// </summary>
    public LHBIdleDetail stIdleDetail
    {
      get { return _stIdleDetail; }
      set { _stIdleDetail = value; }
      
    }

   
    /// <summary>
    /// The nested struct goes to the same Write call used for plain values. Its own WriteTo then
    /// lays out its inner tags 0 to 3.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_iRetCode, 0);
      _os.Write(_sRetMsg, 1);
      _os.Write(_stIdleDetail, 2);
    }
    
    
    /// <summary>
    /// Unlike the other fields, the nested struct is read with an overload that takes no current
    /// value. The field is therefore replaced by whatever that overload returns for tag 2, whatever
    /// the field held before.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _iRetCode = _is.Read( _iRetCode, 0, false);
      _sRetMsg = _is.Read( _sRetMsg, 1, false);
      _stIdleDetail = _is.Read<LHBIdleDetail>(2, false);
    }

    
    /// <summary>
    /// Uses the explicitly typed generic Display&lt;LHBIdleDetail&gt; for the nested struct. The
    /// plain fields use the ordinary overloads.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_iRetCode, "iRetCode");
      _ds.Display(_sRetMsg, "sRetMsg");
      _ds.Display<LHBIdleDetail>(_stIdleDetail, "stIdleDetail");
    }

  }
  

  /// <summary>
  /// Request answered by LHBIdleRsp, keyed by one int at tag 0. It has the same shape as
  /// LHBPointReq.
  /// </summary>
  public sealed class LHBIdleReq : ProtocolStruct
  {
    
    /// <summary>
    /// 默认构造函数
    /// </summary>
    public LHBIdleReq()
    {
    }
    /// <summary>
    /// 券商账号
    /// </summary>
     private int _iAccountID = default(int);
    /// <summary>
    /// Defaults to 0 via default(int), so an unset request is sent with account 0.
    /// </summary>
    public int iAccountID
    {
      get { return _iAccountID; }
      set { _iAccountID = value; }
      
    }

   
    /// <summary>
    /// Writes the int account ID as tag 0.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_iAccountID, 0);
    }
    
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _iAccountID = _is.Read( _iAccountID, 0, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_iAccountID, "iAccountID");
    }

  }
  

  /// <summary>
  /// Response listing seats. Tags 0 and 1 hold status, and tag 2 holds the LHBIdle list. Unlike the
  /// daily-trade and point responses, there is no date field, so the list sits at tag 2, not 3.
  /// </summary>
  public sealed class LHBIdleRsp : ProtocolStruct
  {
    
    public LHBIdleRsp()
    {
    }
    /// <summary>
    /// 错误码
    /// </summary>
     private int _iRetCode = default(int);
    public int iRetCode
    {
      get { return _iRetCode; }
      set { _iRetCode = value; }
      
    }
    /// <summary>
    /// 错误原因
    /// </summary>
     private string _sRetMsg =  string.Empty;
    public string sRetMsg
    {
      get { return _sRetMsg; }
      set { _sRetMsg = value; }
      
    }
    /// <summary>
    /// 券商操作行为的席位列表
    /// </summary>
     private List<LHBIdle> _vIdle = default(List<LHBIdle>);
    public List<LHBIdle> vIdle
    {
      get { return _vIdle; }
      set { _vIdle = value; }
      
    }

   
    /// <summary>
    /// Three tags, 0 to 2. The list is written through the generic overload with LHBIdle as its
    /// element type.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_iRetCode, 0);
      _os.Write(_sRetMsg, 1);
      _os.Write< LHBIdle>(_vIdle, 2);
    }
    
    
    /// <summary>
    /// Reads tags 0 to 2 in the same order as WriteTo. The list stays null until assigned, as its
    /// declaration sets it.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _iRetCode = _is.Read( _iRetCode, 0, false);
      _sRetMsg = _is.Read( _sRetMsg, 1, false);
      _vIdle = _is.Read<LHBIdle>( _vIdle, 2, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_iRetCode, "iRetCode");
      _ds.Display(_sRetMsg, "sRetMsg");
      _ds.Display(_vIdle, "vIdle");
    }

  }
  
  

  /// <summary>
  /// One stock inside a seat's daily trading: code, name, rise at tag 2, and a list of
  /// LHBIdleCompanyTrade at tag 3. It is an element of LHBIdleDailyTrade.vStockTrade.
  /// </summary>
  public sealed class LHBIdleStockTrade : ProtocolStruct
  {
    
    public LHBIdleStockTrade()
    {
    }
    /// <summary>
    /// 统一编码
    /// </summary>
     private string _sDtCode =  string.Empty;
    public string sDtCode
    {
      get { return _sDtCode; }
      set { _sDtCode = value; }
      
    }
    /// <summary>
    /// 股票名称
    /// </summary>
     private string _sSecName =  string.Empty;
    public string sSecName
    {
      get { return _sSecName; }
      set { _sSecName = value; }
      
    }
    /// <summary>
    /// 涨幅
    /// </summary>
     private double _dRise =  0.0;
    /// <summary>
    /// Stored as a double starting at 0.0, so an absent or unset rise reads as zero rather than as
    /// missing.
    /// </summary>
    public double dRise
    {
      get { return _dRise; }
      set { _dRise = value; }
      
    }
    /// <summary>
    /// 席位股票操作统计
    /// </summary>
     private List<LHBIdleCompanyTrade> _vCompanyTrade = default(List<LHBIdleCompanyTrade>);
    public List<LHBIdleCompanyTrade> vCompanyTrade
    {
      get { return _vCompanyTrade; }
      set { _vCompanyTrade = value; }
      
    }

   
    /// <summary>
    /// Mixes types under consecutive tags: strings at 0 and 1, a double at 2, and a list at 3. Each
    /// goes to the Write overload for its type.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_sDtCode, 0);
      _os.Write(_sSecName, 1);
      _os.Write(_dRise, 2);
      _os.Write< LHBIdleCompanyTrade>(_vCompanyTrade, 3);
    }
    
    
    /// <summary>
    /// The double at tag 2 comes back through the double overload, because the current _dRise value
    /// is what is passed in.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _sDtCode = _is.Read( _sDtCode, 0, false);
      _sSecName = _is.Read( _sSecName, 1, false);
      _dRise = _is.Read( _dRise, 2, false);
      _vCompanyTrade = _is.Read<LHBIdleCompanyTrade>( _vCompanyTrade, 3, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_sDtCode, "sDtCode");
      _ds.Display(_sSecName, "sSecName");
      _ds.Display(_dRise, "dRise");
      _ds.Display(_vCompanyTrade, "vCompanyTrade");
    }

  }
  

  /// <summary>
  /// Statistics for one broker within LHBPointInfo.vCompany: code and name, then three doubles for
  /// the one-day and three-day win rates and the net buy amount.
  /// </summary>
  public sealed class LHBPointCompany : ProtocolStruct
  {
    
    public LHBPointCompany()
    {
    }
    /// <summary>
    /// 券商代码
    /// </summary>
     private string _sCompanyCode =  string.Empty;
    public string sCompanyCode
    {
      get { return _sCompanyCode; }
      set { _sCompanyCode = value; }
      
    }
    /// <summary>
    /// 券商名称
    /// </summary>
     private string _sCompanyName =  string.Empty;
    public string sCompanyName
    {
      get { return _sCompanyName; }
      set { _sCompanyName = value; }
      
    }
    /// <summary>
    /// 一日胜率
    /// </summary>
     private double _dDay1WinRate =  0.0;
    public double dDay1WinRate
    {
      get { return _dDay1WinRate; }
      set { _dDay1WinRate = value; }
      
    }
    /// <summary>
    /// 3日胜率
    /// </summary>
     private double _dDay3WinRate =  0.0;
    public double dDay3WinRate
    {
      get { return _dDay3WinRate; }
      set { _dDay3WinRate = value; }
      
    }
    /// <summary>
    /// 净买入额
    /// </summary>
     private double _dNetBuyAmount =  0.0;
    public double dNetBuyAmount
    {
      get { return _dNetBuyAmount; }
      set { _dNetBuyAmount = value; }
      
    }

   
    /// <summary>
    /// Writes five tags, 0 to 4. The three doubles follow the two strings in declaration order.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_sCompanyCode, 0);
      _os.Write(_sCompanyName, 1);
      _os.Write(_dDay1WinRate, 2);
      _os.Write(_dDay3WinRate, 3);
      _os.Write(_dNetBuyAmount, 4);
    }
    
    
    /// <summary>
    /// Reads the same five tags. Each double field starts at 0.0 and is replaced by the value read
    /// under its tag.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _sCompanyCode = _is.Read( _sCompanyCode, 0, false);
      _sCompanyName = _is.Read( _sCompanyName, 1, false);
      _dDay1WinRate = _is.Read( _dDay1WinRate, 2, false);
      _dDay3WinRate = _is.Read( _dDay3WinRate, 3, false);
      _dNetBuyAmount = _is.Read( _dNetBuyAmount, 4, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_sCompanyCode, "sCompanyCode");
      _ds.Display(_sCompanyName, "sCompanyName");
      _ds.Display(_dDay1WinRate, "dDay1WinRate");
      _ds.Display(_dDay3WinRate, "dDay3WinRate");
      _ds.Display(_dNetBuyAmount, "dNetBuyAmount");
    }

  }
  

  /// <summary>
  /// One hit record inside LHBPointRsp. Its type code is at tag 0, the stock code and name at tags
  /// 1 and 2, the broker list at tag 3, and the text description at tag 4.
  /// </summary>
  public sealed class LHBPointInfo : ProtocolStruct
  {
    
    public LHBPointInfo()
    {
    }
    /// <summary>
    /// LHBPointType中定义
    /// </summary>
     private int _eLHBPointType = default(int);
    /// <summary>
    /// Kept as a plain int on the wire and in this object. Converting to or from LHBPointType is
    /// left to the callers.
    /// </summary>
    public int eLHBPointType
    {
      get { return _eLHBPointType; }
      set { _eLHBPointType = value; }
      
    }
    /// <summary>
    /// 统一编码
    /// </summary>
     private string _sDtSecCode =  string.Empty;
    public string sDtSecCode
    {
      get { return _sDtSecCode; }
      set { _sDtSecCode = value; }
      
    }
    /// <summary>
    /// 股票名称
    /// </summary>
     private string _sSecName =  string.Empty;
    public string sSecName
    {
      get { return _sSecName; }
      set { _sSecName = value; }
      
    }
    /// <summary>
    /// 券商数据
    /// </summary>
     private List<LHBPointCompany> _vCompany = default(List<LHBPointCompany>);
    public List<LHBPointCompany> vCompany
    {
      get { return _vCompany; }
      set { _vCompany = value; }
      
    }
    /// <summary>
    /// 击中描述
    /// </summary>
     private string _sPointInfo =  string.Empty;
    public string sPointInfo
    {
      get { return _sPointInfo; }
      set { _sPointInfo = value; }
      
    }

   
    /// <summary>
    /// Tag order follows declaration order, not field type, so the list at tag 3 sits between two
    /// strings. A reordering here would have to be mirrored in ReadFrom.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_eLHBPointType, 0);
      _os.Write(_sDtSecCode, 1);
      _os.Write(_sSecName, 2);
      _os.Write< LHBPointCompany>(_vCompany, 3);
      _os.Write(_sPointInfo, 4);
    }
    
    
    /// <summary>
    /// Reads the five tags in the order they were written. The broker list uses the generic
    /// overload with LHBPointCompany as its element type.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _eLHBPointType = _is.Read( _eLHBPointType, 0, false);
      _sDtSecCode = _is.Read( _sDtSecCode, 1, false);
      _sSecName = _is.Read( _sSecName, 2, false);
      _vCompany = _is.Read<LHBPointCompany>( _vCompany, 3, false);
      _sPointInfo = _is.Read( _sPointInfo, 4, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_eLHBPointType, "eLHBPointType");
      _ds.Display(_sDtSecCode, "sDtSecCode");
      _ds.Display(_sSecName, "sSecName");
      _ds.Display(_vCompany, "vCompany");
      _ds.Display(_sPointInfo, "sPointInfo");
    }

  }
  
  
  /// <summary>
  /// Request answered by LHBPointRsp, keyed by one int account ID at tag 0. It is laid out exactly
  /// like LHBIdleReq.
  /// </summary>
  public sealed class LHBPointReq : ProtocolStruct
  {
    
    /// <summary>
    /// 默认构造函数
    /// </summary>
    public LHBPointReq()
    {
    }
    /// <summary>
    /// 券商账号
    /// </summary>
     private int _iAccountID = default(int);
    public int iAccountID
    {
      get { return _iAccountID; }
      set { _iAccountID = value; }
      
    }

   
    /// <summary>
    /// Writes the account ID as tag 0.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_iAccountID, 0);
    }
    
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _iAccountID = _is.Read( _iAccountID, 0, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_iAccountID, "iAccountID");
    }

  }
  

  /// <summary>
  /// Response carrying the hit list for one list date. Its layout matches LHBIdleDailyTradeRsp,
  /// with status at tags 0 and 1, the date at 2 and the list at 3; only the list's element type
  /// differs.
  /// </summary>
  public sealed class LHBPointRsp : ProtocolStruct
  {
    
    public LHBPointRsp()
    {
    }
    /// <summary>
    /// 错误码
    /// </summary>
     private int _iRetCode = default(int);
    public int iRetCode
    {
      get { return _iRetCode; }
      set { _iRetCode = value; }
      
    }
    /// <summary>
    /// 错误原因
    /// </summary>
     private string _sRetMsg =  string.Empty;
    public string sRetMsg
    {
      get { return _sRetMsg; }
      set { _sRetMsg = value; }
      
    }
    /// <summary>
    /// 榜单日期
    /// </summary>
     private string _sDate =  string.Empty;
    public string sDate
    {
      get { return _sDate; }
      set { _sDate = value; }
      
    }
    /// <summary>
    /// 击中信息
    /// </summary>
     private List<LHBPointInfo> _vLHBPointInfo = default(List<LHBPointInfo>);
    public List<LHBPointInfo> vLHBPointInfo
    {
      get { return _vLHBPointInfo; }
      set { _vLHBPointInfo = value; }
      
    }

   
    /// <summary>
    /// Writes status, date and then the LHBPointInfo list under tags 0 to 3.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_iRetCode, 0);
      _os.Write(_sRetMsg, 1);
      _os.Write(_sDate, 2);
      _os.Write< LHBPointInfo>(_vLHBPointInfo, 3);
    }
    
    
    /// <summary>
    /// Mirrors WriteTo tag for tag. The list stays null until assigned, as declared.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _iRetCode = _is.Read( _iRetCode, 0, false);
      _sRetMsg = _is.Read( _sRetMsg, 1, false);
      _sDate = _is.Read( _sDate, 2, false);
      _vLHBPointInfo = _is.Read<LHBPointInfo>( _vLHBPointInfo, 3, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_iRetCode, "iRetCode");
      _ds.Display(_sRetMsg, "sRetMsg");
      _ds.Display(_sDate, "sDate");
      _ds.Display(_vLHBPointInfo, "vLHBPointInfo");
    }

  }
  

  /// <summary>
  /// One listing reason: its message text at tag 0 and the LHBReasonDetail rows for that reason at
  /// tag 1.
  /// </summary>
  public sealed class LHBReason : ProtocolStruct
  {
    
    public LHBReason()
    {
    }
    /// <summary>
    /// 上榜原因
    /// </summary>
     private string _sReasonMsg =  string.Empty;
    public string sReasonMsg
    {
      get { return _sReasonMsg; }
      set { _sReasonMsg = value; }
      
    }
    /// <summary>
    /// 单个上榜原因详情
    /// </summary>
     private List<LHBReasonDetail> _vDetail = default(List<LHBReasonDetail>);
    public List<LHBReasonDetail> vDetail
    {
      get { return _vDetail; }
      set { _vDetail = value; }
      
    }

   
    /// <summary>
    /// Writes two tags. The list at tag 1 is written with LHBReasonDetail as its element type.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_sReasonMsg, 0);
      _os.Write< LHBReasonDetail>(_vDetail, 1);
    }
    
    
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _sReasonMsg = _is.Read( _sReasonMsg, 0, false);
      _vDetail = _is.Read<LHBReasonDetail>( _vDetail, 1, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_sReasonMsg, "sReasonMsg");
      _ds.Display(_vDetail, "vDetail");
    }

  }
  

  /// <summary>
  /// One sales department's row for a stock: buy and sell amounts, an int action type, the stock
  /// code and name, and the income. The same type is also the element of
  /// LHBSaleDepInfo.vLHBReasonDetail.
  /// </summary>
  public sealed class LHBReasonDetail : ProtocolStruct
  {
    
    public LHBReasonDetail()
    {
    }
    /// <summary>
    /// 营业厅名称
    /// </summary>
     private string _sSaleDepName =  string.Empty;
    public string sSaleDepName
    {
      get { return _sSaleDepName; }
      set { _sSaleDepName = value; }
      
    }
    /// <summary>
    /// 买入额
    /// </summary>
     private float _fBuyAmount = 0;
    /// <summary>
    /// A float keeps about seven significant digits. A buy amount of 123,456,789 stored here
    /// becomes 123,456,792, because floats between 2^26 and 2^27 are spaced 8 apart.
    /// </summary>
    public float fBuyAmount
    {
      get { return _fBuyAmount; }
      set { _fBuyAmount = value; }
      
    }
    /// <summary>
    /// 卖出额
    /// </summary>
     private float _fSellAmount = 0;
    public float fSellAmount
    {
      get { return _fSellAmount; }
      set { _fSellAmount = value; }
      
    }
    /// <summary>
    /// 行为类型
    /// </summary>
     private int _eActType = default(int);
    /// <summary>
    /// A plain int whose values are not defined in this code. It travels as tag 3.
    /// </summary>
    public int eActType
    {
      get { return _eActType; }
      set { _eActType = value; }
      
    }
    /// <summary>
    /// 统一证券代码
    /// </summary>
     private string _sDtSecCode =  string.Empty;
    public string sDtSecCode
    {
      get { return _sDtSecCode; }
      set { _sDtSecCode = value; }
      
    }
    /// <summary>
    /// 股票名称
    /// </summary>
     private string _sSecName =  string.Empty;
    public string sSecName
    {
      get { return _sSecName; }
      set { _sSecName = value; }
      
    }
    /// <summary>
    /// 收益(单位：元)
    /// </summary>
     private float _fIncome = 0;
    /// <summary>
    /// Also a float, so large incomes round the same way as the buy and sell amounts.
    /// </summary>
    public float fIncome
    {
      get { return _fIncome; }
      set { _fIncome = value; }
      
    }

   
    /// <summary>
    /// Writes seven tags, 0 to 6. Floats at tags 1, 2 and 6, an int at 3 and strings at 0, 4 and 5
    /// each go to the Write overload for their type.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_sSaleDepName, 0);
      _os.Write(_fBuyAmount, 1);
      _os.Write(_fSellAmount, 2);
      _os.Write(_eActType, 3);
      _os.Write(_sDtSecCode, 4);
      _os.Write(_sSecName, 5);
      _os.Write(_fIncome, 6);
    }
    
    
    /// <summary>
    /// Reads tags 0 to 6 in the written order. Each field's current value decides which Read
    /// overload is used.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _sSaleDepName = _is.Read( _sSaleDepName, 0, false);
      _fBuyAmount = _is.Read( _fBuyAmount, 1, false);
      _fSellAmount = _is.Read( _fSellAmount, 2, false);
      _eActType = _is.Read( _eActType, 3, false);
      _sDtSecCode = _is.Read( _sDtSecCode, 4, false);
      _sSecName = _is.Read( _sSecName, 5, false);
      _fIncome = _is.Read( _fIncome, 6, false);
    }

    
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_sSaleDepName, "sSaleDepName");
      _ds.Display(_fBuyAmount, "fBuyAmount");
      _ds.Display(_fSellAmount, "fSellAmount");
      _ds.Display(_eActType, "eActType");
      _ds.Display(_sDtSecCode, "sDtSecCode");
      _ds.Display(_sSecName, "sSecName");
      _ds.Display(_fIncome, "fIncome");
    }

  }
  

  /// <summary>
  /// Summary of one sales department: name at tag 0, stock count at tag 1, income at tag 2, and its
  /// LHBReasonDetail rows at tag 3.
  /// </summary>
  public sealed class LHBSaleDepInfo : ProtocolStruct
  {
    
    public LHBSaleDepInfo()
    {
    }
    /// <summary>
    /// 营业部名称
    /// </summary>
     private string _sName =  string.Empty;
    public string sName
    {
      get { return _sName; }
      set { _sName = value; }
      
    }
    /// <summary>
    /// 涉足股票只数
    /// </summary>
     private int _sStockNum = default(int);
    /// <summary>
    /// An int count, starting at 0, and sent through the int Write and Read overloads at tag 1.
    /// </summary>
    public int sStockNum
    {
      get { return _sStockNum; }
      set { _sStockNum = value; }
      
    }
    /// <summary>
    /// 收益
    /// </summary>
     private float _fIncome = default(float);
    /// <summary>
    /// Starts at default(float), which is 0, and has the same float precision limits as
    /// LHBReasonDetail's amounts.
    /// </summary>
    public float fIncome
    {
      get { return _fIncome; }
      set { _fIncome = value; }
      
    }
    /// <summary>
    /// 单个出处龙虎榜列表
    /// </summary>
     private List<LHBReasonDetail> _vLHBReasonDetail = default(List<LHBReasonDetail>);
    public List<LHBReasonDetail> vLHBReasonDetail
    {
      get { return _vLHBReasonDetail; }
      set { _vLHBReasonDetail = value; }
      
    }

   
    /// <summary>
    /// Writes four tags, 0 to 3. The list reuses LHBReasonDetail, so each row carries its own seven
    /// inner tags.
    /// </summary>
    public override void WriteTo(ProtocolEncodeStream  es)
    {
      ProtocolEncodeStream  _os = new ProtocolEncodeStream (es);
      _os.Write(_sName, 0);
      _os.Write(_sStockNum, 1);
      _os.Write(_fIncome, 2);
      _os.Write< LHBReasonDetail>(_vLHBReasonDetail, 3);
    }
    
    
    /// <summary>
    /// Reads the same four tags. The list stays null until assigned, as declared.
    /// </summary>
    public override void ReadFrom(ProtocolDecodeStream  _is)
    {
      _sName = _is.Read( _sName, 0, false);
      _sStockNum = _is.Read( _sStockNum, 1, false);
      _fIncome = _is.Read( _fIncome, 2, false);
      _vLHBReasonDetail = _is.Read<LHBReasonDetail>( _vLHBReasonDetail, 3, false);
    }

    
    /// <summary>
    /// Lists the four fields in tag order. Each row of the list is handed to the displayer as part
    /// of vLHBReasonDetail.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
      ProtocolDisplayer  _ds = new ProtocolDisplayer (_os, _level);
      _ds.Display(_sName, "sName");
      _ds.Display(_sStockNum, "sStockNum");
      _ds.Display(_fIncome, "fIncome");
      _ds.Display(_vLHBReasonDetail, "vLHBReasonDetail");
    }

  }

};
