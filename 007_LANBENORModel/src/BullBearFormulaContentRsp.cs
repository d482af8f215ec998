/*
 * Carries a BullBearFormulaContent together with an integer return code and a return message as
 * one protocol struct. WriteTo encodes the three fields under tags 0, 1 and 2. ReadFrom decodes
 * the same tags in the same order, and Display prints each field with a label looked up in
 * LanguageDic.
 */
using System;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class BullBearFormulaContentRsp : ProtocolStruct
    {
    /// <summary>
    /// Nested struct that the constructor does not create, so it is null until it is assigned or
    /// filled by ReadFrom.
    /// </summary>
    private BullBearFormulaContent m_stFormulaContent;
    private Int32 m_iRetCode;
    private String m_sRetMsg;
    public BullBearFormulaContent stFormulaContent
    {
    get{return m_stFormulaContent;}
    set{m_stFormulaContent = value;}
    }
    public Int32 iRetCode
    {
    get{return m_iRetCode;}
    set{m_iRetCode = value;}
    }
    public String sRetMsg
    {
    get{return m_sRetMsg;}
    set{m_sRetMsg = value;}
    }
    public BullBearFormulaContentRsp() : base()
    {
    // Only the message gets a starting value; the return code starts at 0 by default.
    m_sRetMsg = System.String.Empty;
    }
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write((ProtocolStruct)stFormulaContent, 0);
        _os.Write(iRetCode, 1);
        _os.Write(sRetMsg, 2);
    }
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        // The generic Read builds the nested struct from tag 0 and, unlike the scalar reads below,
        // is not passed the field's current value.
        stFormulaContent = _is.Read<BullBearFormulaContent>(0, false);
        iRetCode = _is.Read(iRetCode, 1, false);
        sRetMsg = _is.Read(sRetMsg, 2, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        // Display<BullBearFormulaContent> prints the nested struct, while the two scalars use the
        // non-generic calls.
        _ds.Display<BullBearFormulaContent>(stFormulaContent, LanguageDic.GetString(1628072009));
        _ds.Display(iRetCode, LanguageDic.GetString(1628065528));
        _ds.Display(sRetMsg, LanguageDic.GetString(1628065513));
    }
    }
}
