/*
 * Update request carrying an operation type and a list of MarketLiveEx records at tags 0 and 1,
 * with WriteTo, ReadFrom and Display handling them in that order.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketLiveUpdateReq : LANBENOR.Core.Protocol.ProtocolStruct {
        /// <summary>
        /// operateType starts at -1 rather than 0, so a fresh request writes -1 at tag 0 until a
        /// caller sets it. ReadFrom also hands this -1 to the reader as the current value.
        /// </summary>
        private int operateType = -1;
        /// <summary>
        /// Null until assigned or decoded.
        /// </summary>
        private System.Collections.Generic.List<MarketLiveEx> marketLive;
        public MarketLiveUpdateReq() {
        }
        public int iOperateType {
            get {
                return this.operateType;
            }
            set {
                this.operateType = value;
            }
        }
        public System.Collections.Generic.List<MarketLiveEx> vMarketLive {
            get {
                return this.marketLive;
            }
            set {
                this.marketLive = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream stream;
            stream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // iOperateType uses the generic int Write, not WriteUInt32.
            stream.Write(iOperateType, 0);
            stream.Write<MarketLiveEx>(vMarketLive, 1);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            iOperateType = _is.Read(iOperateType, 0, false);
            vMarketLive = _is.Read<MarketLiveEx>(vMarketLive, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer displayer;
            displayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            displayer.Display(iOperateType, "iOperateType");
            displayer.Display(this.vMarketLive, "vMarketLive");
        }
    }
}
