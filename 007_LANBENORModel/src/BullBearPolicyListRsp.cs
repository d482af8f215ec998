/*
 * Response struct of a date, a list of BullBearPolicySignal records and an integer total. WriteTo
 * and ReadFrom use tags 0, 1 and 3 in the same order, and Display labels each field through
 * LanguageDic.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class BullBearPolicyListRsp : ProtocolStruct
    {
    private Int32 m_iDate;
    /// <summary>
    /// The whole list, with every signal struct, is encoded as the single tag 1 value. The
    /// constructor leaves the list null.
    /// </summary>
    private List<BullBearPolicySignal> m_vBullBearPolicySignal;
    /// <summary>
    /// Carried as its own field, so it is not derived from the list's Count.
    /// </summary>
    private Int32 m_iTotal;
    public Int32 iDate
    {
    get{return m_iDate;}
    set{m_iDate = value;}
    }
    public List<BullBearPolicySignal> vBullBearPolicySignal
    {
    get{return m_vBullBearPolicySignal;}
    set{m_vBullBearPolicySignal = value;}
    }
    public Int32 iTotal
    {
    get{return m_iTotal;}
    set{m_iTotal = value;}
    }
    public BullBearPolicyListRsp() : base()
    {
    }
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(iDate, 0);
        _os.Write(vBullBearPolicySignal, 1);
        // iTotal uses tag 3, not 2, and no field uses tag 2, so ReadFrom must read iTotal at tag 3
        // to match.
        _os.Write(iTotal, 3);
    }
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        iDate = _is.Read(iDate, 0, false);
        vBullBearPolicySignal = _is.Read(vBullBearPolicySignal, 1, false);
        iTotal = _is.Read(iTotal, 3, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(iDate, LanguageDic.GetString(1628073872));
        _ds.Display<BullBearPolicySignal>(vBullBearPolicySignal, LanguageDic.GetString(1628072776));
        _ds.Display(iTotal, LanguageDic.GetString(1628072069));
    }
    }
}
