/*
 * Wraps a single security-code string as a protocol struct. The string is written and read under
 * tag 0 and shown by Display under its property name.
 */
#pragma warning disable 1591
#pragma warning disable 0169, 3021, 0618, 1998
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    /// <summary>
    /// 分时图本地Cache key
    /// </summary>
    public sealed class TrendCacheKey : ProtocolStruct
    {
        
        /// <summary>
        /// Starts empty rather than null, so a new key writes an empty string until a code is set.
        /// </summary>
        private string _sDtSecCode = string.Empty;
        
        public TrendCacheKey()
        {
        }
        
        public string sDtSecCode
        {
            get
            {
                return this._sDtSecCode;
            }
            set
            {
                this._sDtSecCode = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.sDtSecCode, 0);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current value is passed into Read and replaced by whatever Read returns.
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
        }
        
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.sDtSecCode, "sDtSecCode");
        }
    }
}
#pragma warning restore 1591
