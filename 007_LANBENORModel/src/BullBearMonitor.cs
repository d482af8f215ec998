/*
 * Holds one record of twelve fields: code, name and pinyin strings, a flag with reason text and a
 * reason list, current and previous-close prices, a time, two net figures and a share count.
 * WriteTo encodes them under tags 0 to 12 with tag 7 left out. ReadFrom decodes the same tags in
 * the same order, and Display prints each field with a LanguageDic label. Instances of this struct
 * travel in the list of BullBearMonitorListRsp.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class BullBearMonitor : ProtocolStruct
    {
    private String m_sSecCode;
    private String m_sSecName;
    /// <summary>
    /// Declared long, but encoded through WriteUInt32 and ReadUInt32 rather than the long overloads
    /// used for lTime and lActualShares, so a change to its type must keep both of those calls
    /// matched.
    /// </summary>
    private long m_iReasonFlag;
    private String m_sReason;
    private float m_fNow;
    private float m_fPrevClose;
    private long m_lTime;
    private double m_dLargeNetVol;
    private double m_dLargeNetAmt;
    private long m_lActualShares;
    /// <summary>
    /// List of strings that the constructor does not create, so it stays null until it is set or
    /// read.
    /// </summary>
    private List<String> m_vReason;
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
    public long iReasonFlag
    {
    get{return m_iReasonFlag;}
    set{m_iReasonFlag = value;}
    }
    public String sReason
    {
    get{return m_sReason;}
    set{m_sReason = value;}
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
    public long lTime
    {
    get{return m_lTime;}
    set{m_lTime = value;}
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
    public List<String> vReason
    {
    get{return m_vReason;}
    set{m_vReason = value;}
    }
    public String sSecPinYin
    {
    get{return m_sSecPinYin;}
    set{m_sSecPinYin = value;}
    }
    public BullBearMonitor() : base()
    {
    // All four strings start empty; vReason is left null and the numeric fields start at 0.
    m_sSecCode = System.String.Empty;
    m_sSecName = System.String.Empty;
    m_sReason = System.String.Empty;
    m_sSecPinYin = System.String.Empty;
    }
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(sSecCode, 0);
        _os.Write(sSecName, 1);
        // Pairs with ReadUInt32 at the same tag in ReadFrom; a plain Write here would not match
        // that read.
        _os.WriteUInt32(iReasonFlag, 2);
        _os.Write(sReason, 3);
        _os.Write(fNow, 4);
        _os.Write(fPrevClose, 5);
        // Tag 7 is skipped, since lTime uses 6 and dLargeNetVol uses 8. Tags need not be
        // contiguous, but each field must use the same tag here and in ReadFrom.
        _os.Write(lTime, 6);
        _os.Write(dLargeNetVol, 8);
        _os.Write(dLargeNetAmt, 9);
        _os.Write(lActualShares, 10);
        _os.Write(vReason, 11);
        _os.Write(sSecPinYin, 12);
    }
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        // Each Read is given the field's current value and its tag, and the result replaces the
        // field; the order follows WriteTo.
        sSecCode = _is.Read(sSecCode, 0, false);
        sSecName = _is.Read(sSecName, 1, false);
        iReasonFlag = _is.ReadUInt32(iReasonFlag, 2, false);
        sReason = _is.Read(sReason, 3, false);
        // The cast brings the read result to the float type of the field, and the doubles below
        // are handled the same way.
        fNow = (float)_is.Read(fNow, 4, false);
        fPrevClose = (float)_is.Read(fPrevClose, 5, false);
        lTime = _is.Read(lTime, 6, false);
        dLargeNetVol = (double)_is.Read(dLargeNetVol, 8, false);
        dLargeNetAmt = (double)_is.Read(dLargeNetAmt, 9, false);
        lActualShares = _is.Read(lActualShares, 10, false);
        vReason = _is.Read(vReason, 11, false);
        sSecPinYin = _is.Read(sSecPinYin, 12, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(sSecCode, LanguageDic.GetString(1628061741));
        _ds.Display(sSecName, LanguageDic.GetString(1628065405));
        _ds.Display(iReasonFlag, LanguageDic.GetString(1628071986));
        _ds.Display(sReason, LanguageDic.GetString(1628071968));
        _ds.Display(fNow, LanguageDic.GetString(1628073376));
        _ds.Display(fPrevClose, LanguageDic.GetString(1628072212));
        _ds.Display(lTime, LanguageDic.GetString(1628071954));
        _ds.Display(dLargeNetVol, LanguageDic.GetString(1628071942));
        _ds.Display(dLargeNetAmt, LanguageDic.GetString(1628072179));
        _ds.Display(lActualShares, LanguageDic.GetString(1628072160));
        // The list goes through the generic Display with its element type, String.
        _ds.Display<String>(vReason, LanguageDic.GetString(1628072140));
        _ds.Display(sSecPinYin, LanguageDic.GetString(1628072126));
    }
    }
}
