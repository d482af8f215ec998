/*
 * Response struct that pairs a list of BullBearMonitor records, at tag 0, with an integer total,
 * at tag 1. WriteTo and ReadFrom use the same tags in the same order, and Display labels both
 * fields through LanguageDic.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class BullBearMonitorListRsp : ProtocolStruct
    {
    /// <summary>
    /// The whole list, with every element struct, is encoded as the single tag 0 value. The
    /// constructor leaves the list null.
    /// </summary>
    private List<BullBearMonitor> m_vBullBearMonitor;
    /// <summary>
    /// Carried as its own field beside the list, so nothing here makes it equal the list's Count.
    /// </summary>
    private Int32 m_iTotal;
    public List<BullBearMonitor> vBullBearMonitor
    {
    get{return m_vBullBearMonitor;}
    set{m_vBullBearMonitor = value;}
    }
    public Int32 iTotal
    {
    get{return m_iTotal;}
    set{m_iTotal = value;}
    }
    public BullBearMonitorListRsp() : base()
    {
    }
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(vBullBearMonitor, 0);
        _os.Write(iTotal, 1);
    }
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        vBullBearMonitor = _is.Read(vBullBearMonitor, 0, false);
        iTotal = _is.Read(iTotal, 1, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display<BullBearMonitor>(vBullBearMonitor, LanguageDic.GetString(1628072092));
        _ds.Display(iTotal, LanguageDic.GetString(1628072069));
    }
    }
}
