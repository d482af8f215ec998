/*
 * Wraps a single product-code string as a protocol struct. The string is written and read under
 * tag 0 and shown under its property name.
 */
#pragma warning disable 1591
#pragma warning disable 0169, 3021, 0618, 1998
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    /// <summary>
    /// 试用项剩余量
    /// </summary>
    public sealed class TrialRestMsg : ProtocolStruct
    {
        
        /// <summary>
        /// Starts empty rather than null, so a new message writes an empty string.
        /// </summary>
        private string _sProductCode = string.Empty;
        
        public TrialRestMsg()
        {
        }
        
        public string sProductCode
        {
            get
            {
                return this._sProductCode;
            }
            set
            {
                this._sProductCode = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.sProductCode, 0);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current value is passed into Read and the returned value replaces it.
            this.sProductCode = _is.Read(this.sProductCode, 0, false);
        }
        
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.sProductCode, "sProductCode");
        }
    }
}
#pragma warning restore 1591
