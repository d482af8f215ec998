/*
 * Request struct of one code string and three integers, encoded under tags 0 to 3 in declaration
 * order. ReadFrom decodes them in the same order, and Display labels them through LanguageDic,
 * reusing the label ids of same-named fields in the other structs here.
 */
using System;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class BullBearPeriodBSReq : ProtocolStruct
    {
    private String m_sSecCode;
    private Int32 m_iKLineType;
    private Int32 m_iOffset;
    private Int32 m_iWantNum;
    public String sSecCode
    {
    get{return m_sSecCode;}
    set{m_sSecCode = value;}
    }
    public Int32 iKLineType
    {
    get{return m_iKLineType;}
    set{m_iKLineType = value;}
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
    public BullBearPeriodBSReq() : base()
    {
    // Only the string needs a starting value; the three integers default to 0.
    m_sSecCode = System.String.Empty;
    }
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(sSecCode, 0);
        _os.Write(iKLineType, 1);
        // Here iOffset and iWantNum sit at tags 2 and 3, while BullBearMonitorListReq puts them at
        // 0 and 1, so tag numbers belong to each struct, not to a field name.
        _os.Write(iOffset, 2);
        _os.Write(iWantNum, 3);
    }
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        // Each read is given the field's current value and the same tag used in WriteTo.
        sSecCode = _is.Read(sSecCode, 0, false);
        iKLineType = _is.Read(iKLineType, 1, false);
        iOffset = _is.Read(iOffset, 2, false);
        iWantNum = _is.Read(iWantNum, 3, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        _ds.Display(sSecCode, LanguageDic.GetString(1628061741));
        _ds.Display(iKLineType, LanguageDic.GetString(1628072824));
        _ds.Display(iOffset, LanguageDic.GetString(1628072195));
        _ds.Display(iWantNum, LanguageDic.GetString(1628062191));
    }
    }
}
