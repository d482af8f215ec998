/*
 * Describes one market-live message: three ints for time, type and message type, four nested parts
 * (index, security, plate and change messages), and text and flag fields. WriteTo, ReadFrom and
 * Display all go by tag order 0 to 13, which differs from the order the properties are declared
 * in, so each field's tag must stay the same in all three methods. Scalar and string reads hand
 * the current value to the reader, while the four nested structs are read without it and simply
 * replaced. MarketLiveCacheInfo and MarketLiveUpdateReq hold lists of these records.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketLiveEx : LANBENOR.Core.Protocol.ProtocolStruct {
        /// <summary>
        /// Defaults: strings are empty, online is true, draw and operation are false, and the ints
        /// are 0, so a fresh object reports bOnline as true.
        /// </summary>
        private string message = string.Empty;
        private bool online = true;
        private string msgDescribe = string.Empty;
        private bool draw = false;
        /// <summary>
        /// eDrawColor is a plain int, not an enum type, so any int is accepted and carried at tag
        /// 11.
        /// </summary>
        private int drawColor = ((0));
        private string displayMsg = string.Empty;
        private bool operation = false;
        private int time = ((0));
        private int type = ((0));
        private int msgType = ((0));
        /// <summary>
        /// The four nested message parts start null and stay so unless assigned or decoded.
        /// </summary>
        private MarketLiveIndexMsg indexMsg;
        private MarketLiveSecMsg secMsg;
        private MarketLivePlateMsg plateMsg;
        private MarketLiveChangeMsg changeMsg;
        public MarketLiveEx() {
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
        public int iMsgType {
            get {
                return this.msgType;
            }
            set {
                this.msgType = value;
            }
        }
        public MarketLiveIndexMsg stIndexMsg {
            get {
                return this.indexMsg;
            }
            set {
                this.indexMsg = value;
            }
        }
        public MarketLiveSecMsg stSecMsg {
            get {
                return this.secMsg;
            }
            set {
                this.secMsg = value;
            }
        }
        public MarketLivePlateMsg stPlateMsg {
            get {
                return this.plateMsg;
            }
            set {
                this.plateMsg = value;
            }
        }
        public MarketLiveChangeMsg stChangeMsg {
            get {
                return this.changeMsg;
            }
            set {
                this.changeMsg = value;
            }
        }
        /// <summary>
        /// The text and flag properties take tags 7 to 13, so they follow the nested parts in the
        /// encoded order as well as in declaration.
        /// </summary>
        public string sMessage {
            get {
                return this.message;
            }
            set {
                this.message = value;
            }
        }
        public bool bOnline {
            get {
                return this.online;
            }
            set {
                this.online = value;
            }
        }
        public string sMsgDescribe {
            get {
                return this.msgDescribe;
            }
            set {
                this.msgDescribe = value;
            }
        }
        public bool bDraw {
            get {
                return this.draw;
            }
            set {
                this.draw = value;
            }
        }
        public int eDrawColor {
            get {
                return this.drawColor;
            }
            set {
                this.drawColor = value;
            }
        }
        public string sDisplayMsg {
            get {
                return this.displayMsg;
            }
            set {
                this.displayMsg = value;
            }
        }
        public bool bOperation {
            get {
                return this.operation;
            }
            set {
                this.operation = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream stream;
            stream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            stream.Write(iTime, 0);
            stream.Write(iType, 1);
            stream.Write(iMsgType, 2);
            // Tags 3 to 6 carry the nested structs, and each is handed to Write exactly as the
            // property holds it.
            stream.Write(stIndexMsg, 3);
            stream.Write(stSecMsg, 4);
            stream.Write(stPlateMsg, 5);
            stream.Write(stChangeMsg, 6);
            // Tags 7 to 13 follow the nested parts: message text, online flag, description, draw
            // flag, draw colour, display text and operation flag.
            stream.Write(sMessage, 7);
            stream.Write(bOnline, 8);
            stream.Write(sMsgDescribe, 9);
            stream.Write(bDraw, 10);
            stream.Write(eDrawColor, 11);
            stream.Write(sDisplayMsg, 12);
            stream.Write(bOperation, 13);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            // Scalars and strings pass their current value with the tag and store the result, so
            // the tag numbers here must match WriteTo one for one.
            iTime = _is.Read(iTime, 0, false);
            iType = _is.Read(iType, 1, false);
            iMsgType = _is.Read(iMsgType, 2, false);
            // Nested structs are read without the existing instance, and the decoded object
            // replaces the property outright.
            stIndexMsg = _is.Read<MarketLiveIndexMsg>(3, false);
            stSecMsg = _is.Read<MarketLiveSecMsg>(4, false);
            stPlateMsg = _is.Read<MarketLivePlateMsg>(5, false);
            stChangeMsg = _is.Read<MarketLiveChangeMsg>(6, false);
            sMessage = _is.Read(sMessage, 7, false);
            bOnline = _is.Read(bOnline, 8, false);
            sMsgDescribe = _is.Read(sMsgDescribe, 9, false);
            bDraw = _is.Read(bDraw, 10, false);
            eDrawColor = _is.Read(eDrawColor, 11, false);
            sDisplayMsg = _is.Read(sDisplayMsg, 12, false);
            bOperation = _is.Read(bOperation, 13, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer displayer;
            displayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            // Display lists fields in tag order, not declaration order, each under its property
            // name.
            displayer.Display(iTime, "iTime");
            displayer.Display(iType, "iType");
            displayer.Display(iMsgType, "iMsgType");
            displayer.Display(stIndexMsg, "stIndexMsg");
            displayer.Display(stSecMsg, "stSecMsg");
            displayer.Display(stPlateMsg, "stPlateMsg");
            displayer.Display(stChangeMsg, "stChangeMsg");
            displayer.Display(sMessage, "sMessage");
            displayer.Display(bOnline, "bOnline");
            displayer.Display(sMsgDescribe, "sMsgDescribe");
            displayer.Display(bDraw, "bDraw");
            displayer.Display(eDrawColor, "eDrawColor");
            displayer.Display(sDisplayMsg, "sDisplayMsg");
            displayer.Display(bOperation, "bOperation");
        }
    }
}
