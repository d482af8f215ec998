/*
 * Pairs two integers, iDate and iType, under tags 0 and 1. It is the element type of the lists
 * held in BullBearPeriodBSRsp.mPeriodBS.
 */
using System;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class BullBearPeriodBS : ProtocolStruct
    {
    private Int32 m_iDate;
    private Int32 m_iType;
    public Int32 iDate
    {
    get{return m_iDate;}
    set{m_iDate = value;}
    }
    public Int32 iType
    {
    get{return m_iType;}
    set{m_iType = value;}
    }
    /// <summary>
    /// Nothing needs initialising, because both integers start at 0.
    /// </summary>
    public BullBearPeriodBS() : base()
    {
    }
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(iDate, 0);
        _os.Write(iType, 1);
    }
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        // Reads follow the tag order used in WriteTo.
        iDate = _is.Read(iDate, 0, false);
        iType = _is.Read(iType, 1, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(iDate, LanguageDic.GetString(1628073872));
        _ds.Display(iType, LanguageDic.GetString(1628063021));
    }
    }
}
