/*
 * Request struct with a type, a date, an offset, a wanted count, a BullBearSortAttr and a security
 * type, encoded under tags 0 to 5 in that order. ReadFrom decodes the same tags in the same order,
 * and Display labels each field through LanguageDic. It carries the same offset, count and sort
 * fields as BullBearMonitorListReq, but at other tags and with iType, iDate and iSecType added.
 */
using System;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class BullBearPolicyListReq : ProtocolStruct
    {
    private Int32 m_iType;
    private Int32 m_iDate;
    private Int32 m_iOffset;
    private Int32 m_iWantNum;
    private BullBearSortAttr m_stSortAttr;
    /// <summary>
    /// Unlike the other integers, this one starts at 1 rather than 0.
    /// </summary>
    private Int32 m_iSecType;
    public Int32 iType
    {
    get{return m_iType;}
    set{m_iType = value;}
    }
    public Int32 iDate
    {
    get{return m_iDate;}
    set{m_iDate = value;}
    }
    public Int32 iOffset
    {
    get{return m_iOffset;}
    set{m_iOffset = value;}
    }
    public Int32 iWantNum
    {
    get{return m_iWantNum;}
    set{m_iWantNum = value;}
    }
    public BullBearSortAttr stSortAttr
    {
    get{return m_stSortAttr;}
    set{m_stSortAttr = value;}
    }
    public Int32 iSecType
    {
    get{return m_iSecType;}
    set{m_iSecType = value;}
    }
    public BullBearPolicyListReq() : base()
    {
    // A new request sends iSecType = 1 unless the caller changes it. ReadFrom also passes this
    // current value to Read along with tag 5.
    m_iSecType = 1;
    }
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(iType, 0);
        _os.Write(iDate, 1);
        _os.Write(iOffset, 2);
        _os.Write(iWantNum, 3);
        // The cast to ProtocolStruct selects the struct form of Write. stSortAttr is null unless
        // it has been set.
        _os.Write((ProtocolStruct)stSortAttr, 4);
        _os.Write(iSecType, 5);
    }
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        iType = _is.Read(iType, 0, false);
        iDate = _is.Read(iDate, 1, false);
        iOffset = _is.Read(iOffset, 2, false);
        iWantNum = _is.Read(iWantNum, 3, false);
        // The generic Read builds the sort struct from tag 4 without being given the current
        // value.
        stSortAttr = _is.Read<BullBearSortAttr>(4, false);
        iSecType = _is.Read(iSecType, 5, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(iType, LanguageDic.GetString(1628063021));
        _ds.Display(iDate, LanguageDic.GetString(1628073872));
        _ds.Display(iOffset, LanguageDic.GetString(1628072195));
        _ds.Display(iWantNum, LanguageDic.GetString(1628062191));
        _ds.Display<BullBearSortAttr>(stSortAttr, LanguageDic.GetString(1628072109));
        _ds.Display(iSecType, LanguageDic.GetString(1628072791));
    }
    }
}
