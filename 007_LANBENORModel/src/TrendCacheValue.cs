/*
 * Bundles a list of TrendDesc entries with an int flush time as one protocol struct. The list goes
 * under tag 0 and the time under tag 1, in the same order for writing, reading and display. Each
 * TrendDesc in the list is itself a protocol struct with its own tags.
 */
#pragma warning disable 1591
#pragma warning disable 0169, 3021, 0618, 1998
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    /// <summary>
    /// 分时图本地存储数据
    /// </summary>
    public sealed class TrendCacheValue : ProtocolStruct
    {
        
        /// <summary>
        /// Null until assigned; no empty list is created here.
        /// </summary>
        private List<TrendDesc> _vTrendDesc;
        
        /// <summary>
        /// Plain int with no unit conversion; zero by default.
        /// </summary>
        private int _iFlushTime;
        
        public TrendCacheValue()
        {
        }
        
        public List<TrendDesc> vTrendDesc
        {
            get
            {
                return this._vTrendDesc;
            }
            set
            {
                this._vTrendDesc = value;
            }
        }
        
        public int iFlushTime
        {
            get
            {
                return this._iFlushTime;
            }
            set
            {
                this._iFlushTime = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vTrendDesc, 0);
            _os.Write(this.iFlushTime, 1);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list read at tag 0 replaces whatever list was held before; the two are not
            // merged.
            this.vTrendDesc = _is.Read(this.vTrendDesc, 0, false);
            this.iFlushTime = _is.Read(this.iFlushTime, 1, false);
        }
        
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vTrendDesc, "vTrendDesc");
            _ds.Display(this.iFlushTime, "iFlushTime");
        }
    }
}
#pragma warning restore 1591
