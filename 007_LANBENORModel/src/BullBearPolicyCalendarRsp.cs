/*
 * Response struct with one list of Int32 values under tag 0, which it writes, reads and displays
 * on its own.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    public sealed class BullBearPolicyCalendarRsp : ProtocolStruct
    {
    /// <summary>
    /// The constructor does not create the list, so it stays null until it is assigned or read.
    /// </summary>
    private List<Int32> m_vDate;
    public List<Int32> vDate
    {
    get{return m_vDate;}
    set{m_vDate = value;}
    }
    public BullBearPolicyCalendarRsp() : base()
    {
    }
    public override void WriteTo(ProtocolEncodeStream es)
    {
        ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
        _os.Write(vDate, 0);
    }
    public override void ReadFrom(ProtocolDecodeStream _is)
    {
        vDate = _is.Read(vDate, 0, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
        // Display<Int32> prints the list together with its element type.
        _ds.Display<Int32>(vDate, LanguageDic.GetString(1628072338));
    }
    }
}
