/*
 * Describes one related stock: a code string, a name and three floats (score, rise and five-minute
 * change speed), carried at tags 0 to 4. MarketRelateStockPair keeps a list of these under one
 * code. WriteTo, ReadFrom and Display all follow tag order, which here matches declaration order.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketRelateStock : LANBENOR.Core.Protocol.ProtocolStruct {
        /// <summary>
        /// Strings start empty and the floats start at 0, so a fresh object writes empty text and
        /// zeros.
        /// </summary>
        private string dtSecCode = string.Empty;
        private string secName = string.Empty;
        /// <summary>
        /// These are plain floats with no range check, so the setters store any value, including
        /// NaN or negatives.
        /// </summary>
        private float score = ((0));
        private float rise = ((0));
        private float fiveMinChangeSpeed = ((0));
        public MarketRelateStock() {
        }
        public string sDtSecCode {
            get {
                return this.dtSecCode;
            }
            set {
                this.dtSecCode = value;
            }
        }
        public string sSecName {
            get {
                return this.secName;
            }
            set {
                this.secName = value;
            }
        }
        public float fScore {
            get {
                return this.score;
            }
            set {
                this.score = value;
            }
        }
        public float fRise {
            get {
                return this.rise;
            }
            set {
                this.rise = value;
            }
        }
        public float fFiveMinChangeSpeed {
            get {
                return this.fiveMinChangeSpeed;
            }
            set {
                this.fiveMinChangeSpeed = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream stream;
            stream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            stream.Write(sDtSecCode, 0);
            stream.Write(sSecName, 1);
            // The three floats go through the generic float Write at tags 2, 3 and 4, and ReadFrom
            // reads each one back at the same tag.
            stream.Write(fScore, 2);
            stream.Write(fRise, 3);
            stream.Write(fFiveMinChangeSpeed, 4);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            // Each read passes the current value and stores the result back through the property.
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            fScore = _is.Read(fScore, 2, false);
            fRise = _is.Read(fRise, 3, false);
            fFiveMinChangeSpeed = _is.Read(fFiveMinChangeSpeed, 4, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer displayer;
            displayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, "sDtSecCode");
            displayer.Display(sSecName, "sSecName");
            displayer.Display(fScore, "fScore");
            displayer.Display(fRise, "fRise");
            displayer.Display(fFiveMinChangeSpeed, "fFiveMinChangeSpeed");
        }
    }
}
