/*
 * Request struct with two integers, iOffset and iWantNum, and a BullBearSortAttr, encoded under
 * tags 0 to 2. ReadFrom decodes the same tags in the same order, and Display labels each field
 * through LanguageDic.
 */
using System;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class BullBearMonitorListReq : ProtocolStruct
    {
    private Int32 m_iOffset;
    private Int32 m_iWantNum;
    /// <summary>
    /// The constructor does not create this nested struct, so it is null until it is assigned or
    /// read.
    /// </summary>
    private BullBearSortAttr m_stSortAttr;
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
    /// <summary>
    /// Sets nothing, so both integers start at 0 and stSortAttr starts at null.
    /// </summary>
    public BullBearMonitorListReq() : base()
    {
    }
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(iOffset, 0);
        _os.Write(iWantNum, 1);
        // The cast to ProtocolStruct makes overload resolution pick the struct form of Write for
        // the nested value.
        _os.Write((ProtocolStruct)stSortAttr, 2);
    }
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        iOffset = _is.Read(iOffset, 0, false);
        iWantNum = _is.Read(iWantNum, 1, false);
        stSortAttr = _is.Read<BullBearSortAttr>(2, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(iOffset, LanguageDic.GetString(1628072195));
        _ds.Display(iWantNum, LanguageDic.GetString(1628062191));
        _ds.Display<BullBearSortAttr>(stSortAttr, LanguageDic.GetString(1628072109));
    }
    }
}
