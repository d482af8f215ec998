/*
 * Wraps one NewsDesc at tag 0. WriteTo writes it, ReadFrom decodes a fresh NewsDesc without
 * passing the existing one and replaces stNewsDesc, and Display prints it under its name.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketNewsItem : LANBENOR.Core.Protocol.ProtocolStruct {
        /// <summary>
        /// The only field carried; it is null on a new object until assigned or decoded.
        /// </summary>
        private NewsDesc newsDesc;
        public MarketNewsItem() {
        }
        public NewsDesc stNewsDesc {
            get {
                return this.newsDesc;
            }
            set {
                this.newsDesc = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            new LANBENOR.Core.Protocol.ProtocolEncodeStream(es).Write(stNewsDesc, 0);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            stNewsDesc = _is.Read<NewsDesc>(0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level).Display(this.stNewsDesc, "stNewsDesc");
        }
    }
}
