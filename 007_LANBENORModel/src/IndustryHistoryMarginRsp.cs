/*
 * Returns a list of MarginTradeMkt records at tag 0. That list is the only field WriteTo, ReadFrom
 * and Display handle.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 行业历史保证金返回
    /// </summary>
    public sealed class IndustryHistoryMarginRsp : ProtocolStruct
    {
        /// <summary>
        /// The list starts null; it is set by a caller or replaced by ReadFrom with the value
        /// decoded from tag 0.
        /// </summary>
        private List<MarginTradeMkt> _vtMarginTradeMkt;

        public IndustryHistoryMarginRsp()
        {
        }

        public List<MarginTradeMkt> vtMarginTradeMkt
        {
            get { return this._vtMarginTradeMkt; }
            set { this._vtMarginTradeMkt = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var stream = new ProtocolEncodeStream(es);
            stream.Write(vtMarginTradeMkt, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vtMarginTradeMkt = (_is.Read(vtMarginTradeMkt, 0, false));
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(vtMarginTradeMkt, "vtMarginTradeMkt");
        }
    }
}
