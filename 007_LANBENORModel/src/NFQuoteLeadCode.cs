/*
 * Holds one security's code, name, fPreClose and fNow, written under tags 0 to 3 and read back
 * from the same tags. The two prices are floats, so the reader must read them as floats under the
 * same tags. Display prints the four fields in tag order. No value is computed from the two prices
 * here; both are carried as given.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 领涨方向
    /// </summary>
    public sealed class NFQuoteLeadCode : ProtocolStruct
    {

        private String m_tmpLANBENOR_sSecCode = string.Empty;
        private String m_tmpLANBENOR_sSecName = string.Empty;
        /// <summary>
        /// Both prices start at 0.
        /// </summary>
        private float m_tmpLANBENOR_fPreClose = 0;
        private float m_tmpLANBENOR_fNow = 0;

        public NFQuoteLeadCode()
        {
            
        }

        /// <summary>
        /// 股票代码 如 :SH#600689
        /// </summary>
        public String sSecCode { get { return m_tmpLANBENOR_sSecCode; } set { m_tmpLANBENOR_sSecCode = value; } }
        /// <summary>
        /// 股票名称
        /// </summary>
        public String sSecName { get { return m_tmpLANBENOR_sSecName; } set { m_tmpLANBENOR_sSecName = value; } }
        /// <summary>
        /// 昨日收市价
        /// </summary>
        public float fPreClose { get { return m_tmpLANBENOR_fPreClose; } set { m_tmpLANBENOR_fPreClose = value; } }
        /// <summary>
        /// 现价
        /// </summary>
        public float fNow { get { return m_tmpLANBENOR_fNow; } set { m_tmpLANBENOR_fNow = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(m_tmpLANBENOR_sSecCode, 0);
            _os.Write(m_tmpLANBENOR_sSecName, 1);
            // The float fields take tags 2 and 3; ReadFrom passes float current values, so the
            // same float type is used on the way back.
            _os.Write(m_tmpLANBENOR_fPreClose, 2);
            _os.Write(m_tmpLANBENOR_fNow, 3);

        }

        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each field is overwritten with the stream's value for its tag.
            m_tmpLANBENOR_sSecCode = _is.Read(m_tmpLANBENOR_sSecCode, 0, false);
            m_tmpLANBENOR_sSecName = _is.Read(m_tmpLANBENOR_sSecName, 1, false);
            m_tmpLANBENOR_fPreClose = _is.Read(m_tmpLANBENOR_fPreClose, 2, false);
            m_tmpLANBENOR_fNow = _is.Read(m_tmpLANBENOR_fNow, 3, false);

        }


        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The code label uses the same protocol_define.E argument as sSecCode in
            // NFQuotePCSortRankingReq.
            _ds.Display(m_tmpLANBENOR_sSecCode, protocol_define.E(1628061741));
            _ds.Display(m_tmpLANBENOR_sSecName, protocol_define.E(1628065405));
            _ds.Display(m_tmpLANBENOR_fPreClose, protocol_define.E(1628074770));
            _ds.Display(m_tmpLANBENOR_fNow, protocol_define.E(1628073376));


        }
    }
}
