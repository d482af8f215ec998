/*
 * Request carrying a list of security code strings at tag 0. WriteTo encodes it with
 * Write<string>, ReadFrom decodes it with Read<string> and hands over the current list, and
 * Display prints it.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketRelateStockReq : LANBENOR.Core.Protocol.ProtocolStruct {
        /// <summary>
        /// Null on a new request until assigned or decoded; duplicate codes are not filtered here.
        /// </summary>
        private System.Collections.Generic.List<string> dtSecCodes;
        public MarketRelateStockReq() {
        }
        public System.Collections.Generic.List<string> vDtSecCode {
            get {
                return this.dtSecCodes;
            }
            set {
                this.dtSecCodes = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            new LANBENOR.Core.Protocol.ProtocolEncodeStream(es).Write<string>(vDtSecCode, 0);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            vDtSecCode = _is.Read<string>(vDtSecCode, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level).Display(this.vDtSecCode, "vDtSecCode");
        }
    }
}
