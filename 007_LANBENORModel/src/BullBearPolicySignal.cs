/*
 * Holds one record of 27 fields: code, name and pinyin strings, several price fields, ratio and
 * count fields, advice text and an advice type, a string tag and an integer tag, two net figures
 * and a share count. WriteTo encodes them under tags 0 to 24 and then 28 and 29, leaving 25 to 27
 * unused. ReadFrom decodes the same tags in the same order, and Display prints each field with a
 * LanguageDic label. Instances travel in the list of BullBearPolicyListRsp.
 */
using System;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class BullBearPolicySignal : ProtocolStruct
    {
    private String m_sSecCode;
    private String m_sSecName;
    /// <summary>
    /// The float fields go through the float overloads of Write and are cast back to float after
    /// Read; the doubles and the long each use their own overloads.
    /// </summary>
    private float m_fNow;
    private float m_fPrevClose;
    private Int32 m_iDate;
    private float m_fOpPrice;
    private Int32 m_iHoldDays;
    private Int32 m_iStarPoint;
    private String m_sOpAdvice;
    private Int32 m_iType;
    /// <summary>
    /// iBullCount, iBearCount and iTradeTimes are separate fields, and nothing here derives one of
    /// them from another.
    /// </summary>
    private Int32 m_iBullCount;
    private Int32 m_iBearCount;
    private float m_fYearProfitRatio;
    private float m_fChosenPrice;
    private float m_fNextSignalPrice;
    private float m_fAvgProfitRatio;
    private float m_fMaxRetrace;
    private Int32 m_iTradeTimes;
    private float m_fYearSuccRatio;
    private float m_fProfitRatio;
    /// <summary>
    /// sTag is a string at tag 20, and iTag further down is an integer at tag 28; the two are
    /// encoded independently.
    /// </summary>
    private String m_sTag;
    /// <summary>
    /// dLargeNetVol, dLargeNetAmt and lActualShares repeat the same-named fields of BullBearMonitor
    /// and share their display labels, but here they sit at tags 21 to 23 instead of 8 to 10.
    /// </summary>
    private double m_dLargeNetVol;
    private double m_dLargeNetAmt;
    private long m_lActualShares;
    /// <summary>
    /// An integer kept alongside the sOpAdvice text; the two are encoded independently, under tags
    /// 24 and 8.
    /// </summary>
    private Int32 m_iOpAdviceType;
    private Int32 m_iTag;
    private String m_sSecPinYin;
    public String sSecCode
    {
    get{return m_sSecCode;}
    set{m_sSecCode = value;}
    }
    public String sSecName
    {
    get{return m_sSecName;}
    set{m_sSecName = value;}
    }
    public float fNow
    {
    get{return m_fNow;}
    set{m_fNow = value;}
    }
    public float fPrevClose
    {
    get{return m_fPrevClose;}
    set{m_fPrevClose = value;}
    }
    public Int32 iDate
    {
    get{return m_iDate;}
    set{m_iDate = value;}
    }
    public float fOpPrice
    {
    get{return m_fOpPrice;}
    set{m_fOpPrice = value;}
    }
    public Int32 iHoldDays
    {
    get{return m_iHoldDays;}
    set{m_iHoldDays = value;}
    }
    public Int32 iStarPoint
    {
    get{return m_iStarPoint;}
    set{m_iStarPoint = value;}
    }
    public String sOpAdvice
    {
    get{return m_sOpAdvice;}
    set{m_sOpAdvice = value;}
    }
    public Int32 iType
    {
    get{return m_iType;}
    set{m_iType = value;}
    }
    public Int32 iBullCount
    {
    get{return m_iBullCount;}
    set{m_iBullCount = value;}
    }
    public Int32 iBearCount
    {
    get{return m_iBearCount;}
    set{m_iBearCount = value;}
    }
    public float fYearProfitRatio
    {
    get{return m_fYearProfitRatio;}
    set{m_fYearProfitRatio = value;}
    }
    public float fChosenPrice
    {
    get{return m_fChosenPrice;}
    set{m_fChosenPrice = value;}
    }
    public float fNextSignalPrice
    {
    get{return m_fNextSignalPrice;}
    set{m_fNextSignalPrice = value;}
    }
    public float fAvgProfitRatio
    {
    get{return m_fAvgProfitRatio;}
    set{m_fAvgProfitRatio = value;}
    }
    public float fMaxRetrace
    {
    get{return m_fMaxRetrace;}
    set{m_fMaxRetrace = value;}
    }
    public Int32 iTradeTimes
    {
    get{return m_iTradeTimes;}
    set{m_iTradeTimes = value;}
    }
    public float fYearSuccRatio
    {
    get{return m_fYearSuccRatio;}
    set{m_fYearSuccRatio = value;}
    }
    public float fProfitRatio
    {
    get{return m_fProfitRatio;}
    set{m_fProfitRatio = value;}
    }
    public String sTag
    {
    get{return m_sTag;}
    set{m_sTag = value;}
    }
    public double dLargeNetVol
    {
    get{return m_dLargeNetVol;}
    set{m_dLargeNetVol = value;}
    }
    public double dLargeNetAmt
    {
    get{return m_dLargeNetAmt;}
    set{m_dLargeNetAmt = value;}
    }
    public long lActualShares
    {
    get{return m_lActualShares;}
    set{m_lActualShares = value;}
    }
    public Int32 iOpAdviceType
    {
    get{return m_iOpAdviceType;}
    set{m_iOpAdviceType = value;}
    }
    public Int32 iTag
    {
    get{return m_iTag;}
    set{m_iTag = value;}
    }
    public String sSecPinYin
    {
    get{return m_sSecPinYin;}
    set{m_sSecPinYin = value;}
    }
    public BullBearPolicySignal() : base()
    {
    // All five strings start empty, and every numeric field starts at 0.
    m_sSecCode = System.String.Empty;
    m_sSecName = System.String.Empty;
    m_sOpAdvice = System.String.Empty;
    m_sTag = System.String.Empty;
    m_sSecPinYin = System.String.Empty;
    }
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        // Tags follow declaration order from 0 for sSecCode up to 24 for iOpAdviceType.
        _os.Write(sSecCode, 0);
        _os.Write(sSecName, 1);
        _os.Write(fNow, 2);
        _os.Write(fPrevClose, 3);
        _os.Write(iDate, 4);
        _os.Write(fOpPrice, 5);
        _os.Write(iHoldDays, 6);
        _os.Write(iStarPoint, 7);
        _os.Write(sOpAdvice, 8);
        _os.Write(iType, 9);
        _os.Write(iBullCount, 10);
        _os.Write(iBearCount, 11);
        _os.Write(fYearProfitRatio, 12);
        _os.Write(fChosenPrice, 13);
        _os.Write(fNextSignalPrice, 14);
        _os.Write(fAvgProfitRatio, 15);
        _os.Write(fMaxRetrace, 16);
        _os.Write(iTradeTimes, 17);
        _os.Write(fYearSuccRatio, 18);
        _os.Write(fProfitRatio, 19);
        _os.Write(sTag, 20);
        _os.Write(dLargeNetVol, 21);
        _os.Write(dLargeNetAmt, 22);
        _os.Write(lActualShares, 23);
        _os.Write(iOpAdviceType, 24);
        // After tag 24 the numbering jumps to 28, so tags 25 to 27 carry nothing. A new field
        // needs a number that is not yet in use, and it must be the same in both WriteTo and
        // ReadFrom.
        _os.Write(iTag, 28);
        _os.Write(sSecPinYin, 29);
    }
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        // Reads mirror WriteTo field for field. Each read is given the field's current value and
        // its tag, and the result replaces the field.
        sSecCode = _is.Read(sSecCode, 0, false);
        sSecName = _is.Read(sSecName, 1, false);
        // The cast brings the read result to the float type of the field; the doubles at tags 21
        // and 22 are cast the same way.
        fNow = (float)_is.Read(fNow, 2, false);
        fPrevClose = (float)_is.Read(fPrevClose, 3, false);
        iDate = _is.Read(iDate, 4, false);
        fOpPrice = (float)_is.Read(fOpPrice, 5, false);
        iHoldDays = _is.Read(iHoldDays, 6, false);
        iStarPoint = _is.Read(iStarPoint, 7, false);
        sOpAdvice = _is.Read(sOpAdvice, 8, false);
        iType = _is.Read(iType, 9, false);
        iBullCount = _is.Read(iBullCount, 10, false);
        iBearCount = _is.Read(iBearCount, 11, false);
        fYearProfitRatio = (float)_is.Read(fYearProfitRatio, 12, false);
        fChosenPrice = (float)_is.Read(fChosenPrice, 13, false);
        fNextSignalPrice = (float)_is.Read(fNextSignalPrice, 14, false);
        fAvgProfitRatio = (float)_is.Read(fAvgProfitRatio, 15, false);
        fMaxRetrace = (float)_is.Read(fMaxRetrace, 16, false);
        iTradeTimes = _is.Read(iTradeTimes, 17, false);
        fYearSuccRatio = (float)_is.Read(fYearSuccRatio, 18, false);
        fProfitRatio = (float)_is.Read(fProfitRatio, 19, false);
        sTag = _is.Read(sTag, 20, false);
        dLargeNetVol = (double)_is.Read(dLargeNetVol, 21, false);
        dLargeNetAmt = (double)_is.Read(dLargeNetAmt, 22, false);
        lActualShares = _is.Read(lActualShares, 23, false);
        iOpAdviceType = _is.Read(iOpAdviceType, 24, false);
        // Read at tag 28, matching the write, and not at 25, which follows 24 in sequence.
        iTag = _is.Read(iTag, 28, false);
        sSecPinYin = _is.Read(sSecPinYin, 29, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        // Labels come from LanguageDic by id. Fields that share a name with fields of the other
        // structs here, such as sSecCode, iType or iDate, reuse the same id.
        _ds.Display(sSecCode, LanguageDic.GetString(1628061741));
        _ds.Display(sSecName, LanguageDic.GetString(1628065405));
        _ds.Display(fNow, LanguageDic.GetString(1628073376));
        _ds.Display(fPrevClose, LanguageDic.GetString(1628072212));
        _ds.Display(iDate, LanguageDic.GetString(1628073872));
        _ds.Display(fOpPrice, LanguageDic.GetString(1628072227));
        _ds.Display(iHoldDays, LanguageDic.GetString(1628072748));
        _ds.Display(iStarPoint, LanguageDic.GetString(1628072732));
        _ds.Display(sOpAdvice, LanguageDic.GetString(1628072715));
        _ds.Display(iType, LanguageDic.GetString(1628063021));
        _ds.Display(iBullCount, LanguageDic.GetString(1628072955));
        _ds.Display(iBearCount, LanguageDic.GetString(1628072938));
        _ds.Display(fYearProfitRatio, LanguageDic.GetString(1628072921));
        _ds.Display(fChosenPrice, LanguageDic.GetString(1628072898));
        _ds.Display(fNextSignalPrice, LanguageDic.GetString(1628072879));
        _ds.Display(fAvgProfitRatio, LanguageDic.GetString(1628072856));
        _ds.Display(fMaxRetrace, LanguageDic.GetString(1628072834));
        _ds.Display(iTradeTimes, LanguageDic.GetString(1628066314));
        _ds.Display(fYearSuccRatio, LanguageDic.GetString(1628072560));
        _ds.Display(fProfitRatio, LanguageDic.GetString(1628063419));
        _ds.Display(sTag, LanguageDic.GetString(1628072539));
        _ds.Display(dLargeNetVol, LanguageDic.GetString(1628071942));
        _ds.Display(dLargeNetAmt, LanguageDic.GetString(1628072179));
        _ds.Display(lActualShares, LanguageDic.GetString(1628072160));
        _ds.Display(iOpAdviceType, LanguageDic.GetString(1628072528));
        _ds.Display(iTag, LanguageDic.GetString(1628072508));
        _ds.Display(sSecPinYin, LanguageDic.GetString(1628072126));
    }
    }
}
