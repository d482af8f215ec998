/*
 * Wraps one dictionary from string keys to IntelliPickStockV2 values as a single protocol field
 * under tag 0, written, read and displayed whole.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StrategyV2CacheInfo : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned or decoded. The property hands out this same dictionary, so edits
        /// made through it change what the next WriteTo encodes.
        /// </summary>
        private Dictionary<string, IntelliPickStockV2> m_value;

        public StrategyV2CacheInfo()
        {
        }

        public Dictionary<string, IntelliPickStockV2> value { get { return this.m_value; } set { this.m_value = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_value, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_value = _is.Read(this.m_value, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_value,"value");
        }
    }
}
