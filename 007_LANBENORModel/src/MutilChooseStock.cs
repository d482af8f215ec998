/*
 * Holds one condition, an int eField and a string sRange, sent under tags 0 and 1 and read back
 * from the same tags. MutilChooseStockReq carries two lists of these.
 */
using System;
using System.Text;
using LANBENOR.Utility;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 条件描述
    /// </summary>
    public sealed class MutilChooseStock : ProtocolStruct
    {

        /// <summary>
        /// eField is a plain int starting at 0, and nothing here limits its range.
        /// </summary>
        private int m_tmpLANBENOR_eField = 0;
        private String m_tmpLANBENOR_sRange = string.Empty;

        public MutilChooseStock()
        {
        }

        public int eField { get { return m_tmpLANBENOR_eField; } set { m_tmpLANBENOR_eField = value; } }
        public String sRange { get { return m_tmpLANBENOR_sRange; } set { m_tmpLANBENOR_sRange = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The int goes under tag 0 and the string under tag 1; ReadFrom reads them with the
            // same types and tags.
            _os.Write(m_tmpLANBENOR_eField, 0);
            _os.Write(m_tmpLANBENOR_sRange, 1);
        }

        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            m_tmpLANBENOR_eField = _is.Read(m_tmpLANBENOR_eField, 0, false);
            m_tmpLANBENOR_sRange = _is.Read(m_tmpLANBENOR_sRange, 1, false);
        }
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Labels come from protocol_define.E, in tag order.
            _ds.Display(m_tmpLANBENOR_eField, protocol_define.E(1628052875));
            _ds.Display(m_tmpLANBENOR_sRange, protocol_define.E(1628081607));
        }
    }
}
