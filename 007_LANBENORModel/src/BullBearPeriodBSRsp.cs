/*
 * Response struct that carries a code, a name and a map from integer keys to lists of
 * BullBearPeriodBS, under tags 0, 1 and 2. The whole map, with every list and element inside it,
 * is written and read as the single tag 2 value. Display labels each field through LanguageDic.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class BullBearPeriodBSRsp : ProtocolStruct
    {
    private String m_sSecCode;
    private String m_sSecName;
    /// <summary>
    /// Keyed by Int32. The constructor does not create the map, so it is null until it is assigned
    /// or read.
    /// </summary>
    private Dictionary<Int32, List<BullBearPeriodBS>> m_mPeriodBS;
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
    public Dictionary<Int32, List<BullBearPeriodBS>> mPeriodBS
    {
    get{return m_mPeriodBS;}
    set{m_mPeriodBS = value;}
    }
    public BullBearPeriodBSRsp() : base()
    {
    // Both strings start empty, while the map is left null.
    m_sSecCode = System.String.Empty;
    m_sSecName = System.String.Empty;
    }
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(sSecCode, 0);
        _os.Write(sSecName, 1);
        _os.Write(mPeriodBS, 2);
    }
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        sSecCode = _is.Read(sSecCode, 0, false);
        sSecName = _is.Read(sSecName, 1, false);
        mPeriodBS = _is.Read(mPeriodBS, 2, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(sSecCode, LanguageDic.GetString(1628061741));
        _ds.Display(sSecName, LanguageDic.GetString(1628065405));
        // The map goes through the non-generic Display call, whereas the lists in the other
        // structs here use Display<T>.
        _ds.Display(mPeriodBS, LanguageDic.GetString(1628072807));
    }
    }
}
