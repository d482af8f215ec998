/*
 * Text summary of one market-live message: time, type, full message, message type and short
 * message, carried at tags 0 to 4. MarketLiveCacheInfo keeps a list of these alongside the fuller
 * MarketLiveEx records. WriteTo, ReadFrom and Display walk the tags in the same order, which
 * differs from the order the fields are declared in.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketLiveMsgDesc : LANBENOR.Core.Protocol.ProtocolStruct {
        /// <summary>
        /// Both strings start empty and the three ints start at 0, so a fresh object has non-null
        /// text to write or display.
        /// </summary>
        private string msg = string.Empty;
        private string simpleMsg = string.Empty;
        private int time = ((0));
        private int type = ((0));
        private int msgType = ((0));
        public MarketLiveMsgDesc() {
        }
        public int iTime {
            get {
                return this.time;
            }
            set {
                this.time = value;
            }
        }
        public int iType {
            get {
                return this.type;
            }
            set {
                this.type = value;
            }
        }
        public string sMsg {
            get {
                return this.msg;
            }
            set {
                this.msg = value;
            }
        }
        public int iMsgType {
            get {
                return this.msgType;
            }
            set {
                this.msgType = value;
            }
        }
        public string sSimpleMsg {
            get {
                return this.simpleMsg;
            }
            set {
                this.simpleMsg = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream stream;
            stream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            stream.Write(iTime, 0);
            stream.Write(iType, 1);
            // sMsg sits at tag 2 between the ints, and sSimpleMsg sits at tag 4 after iMsgType;
            // ReadFrom reads them at the same tags in the same order.
            stream.Write(sMsg, 2);
            stream.Write(iMsgType, 3);
            stream.Write(sSimpleMsg, 4);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            // Each read passes the current value with the tag and stores what comes back.
            iTime = _is.Read(iTime, 0, false);
            iType = _is.Read(iType, 1, false);
            sMsg = _is.Read(sMsg, 2, false);
            iMsgType = _is.Read(iMsgType, 3, false);
            sSimpleMsg = _is.Read(sSimpleMsg, 4, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer displayer;
            displayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            displayer.Display(iTime, "iTime");
            displayer.Display(iType, "iType");
            displayer.Display(sMsg, "sMsg");
            displayer.Display(iMsgType, "iMsgType");
            displayer.Display(sSimpleMsg, "sSimpleMsg");
        }
    }
}
