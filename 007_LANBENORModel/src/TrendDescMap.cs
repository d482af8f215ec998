/*
 * Wraps an int-keyed dictionary of TrendDesc entries as one protocol struct. The map is sent as a
 * whole under tag 0 and shown under its property name.
 */
#pragma warning disable 1591
#pragma warning disable 0169, 3021, 0618, 1998
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    /// <summary>
    /// 分时图中一天的数据
    /// </summary>
    public sealed class TrendDescMap : ProtocolStruct
    {
        
        /// <summary>
        /// Null until set. The int key is not tied to any field of the TrendDesc it maps to, so the
        /// two can disagree.
        /// </summary>
        private Dictionary<int, TrendDesc> _mTrendDesc;
        
        public TrendDescMap()
        {
        }
        
        public Dictionary<int, TrendDesc> mTrendDesc
        {
            get
            {
                return this._mTrendDesc;
            }
            set
            {
                this._mTrendDesc = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.mTrendDesc, 0);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The decoded dictionary replaces the one held before.
            this.mTrendDesc = _is.Read(this.mTrendDesc, 0, false);
        }
        
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.mTrendDesc, "mTrendDesc");
        }
    }
}
#pragma warning restore 1591
