/*
 * Security part of a market-live message: counts of up-limit and down-limit securities plus the
 * matching lists of SecSimpleDesc, at tags 0 to 3. MarketLiveEx holds one of these as stSecMsg.
 * WriteTo, ReadFrom and Display go through the fields in the same order.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketLiveSecMsg : LANBENOR.Core.Protocol.ProtocolStruct {
        /// <summary>
        /// The counts are separate ints and are not derived from the lists, so nothing here keeps
        /// iUpLimitNum equal to vUpSec.Count. For example, setting vUpSec to a list of 5 leaves
        /// iUpLimitNum at whatever it held, such as 0.
        /// </summary>
        private int upLimitNum = ((0));
        private int downLimitNum = ((0));
        /// <summary>
        /// Both lists start null until assigned or decoded.
        /// </summary>
        private System.Collections.Generic.List<SecSimpleDesc> upSecs;
        private System.Collections.Generic.List<SecSimpleDesc> downSecs;
        public MarketLiveSecMsg() {
        }
        public int iUpLimitNum {
            get {
                return this.upLimitNum;
            }
            set {
                this.upLimitNum = value;
            }
        }
        public int iDownLimitNum {
            get {
                return this.downLimitNum;
            }
            set {
                this.downLimitNum = value;
            }
        }
        public System.Collections.Generic.List<SecSimpleDesc> vUpSec {
            get {
                return this.upSecs;
            }
            set {
                this.upSecs = value;
            }
        }
        public System.Collections.Generic.List<SecSimpleDesc> vDownSec {
            get {
                return this.downSecs;
            }
            set {
                this.downSecs = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream stream;
            stream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // The counts go first at tags 0 and 1 and the lists after them at tags 2 and 3;
            // ReadFrom uses the same tags.
            stream.Write(iUpLimitNum, 0);
            stream.Write(iDownLimitNum, 1);
            stream.Write<SecSimpleDesc>(vUpSec, 2);
            stream.Write<SecSimpleDesc>(vDownSec, 3);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            // The ints pass their current value to the reader, and so do the lists, before the
            // result is stored.
            iUpLimitNum = _is.Read(iUpLimitNum, 0, false);
            iDownLimitNum = _is.Read(iDownLimitNum, 1, false);
            vUpSec = _is.Read<SecSimpleDesc>(vUpSec, 2, false);
            vDownSec = _is.Read<SecSimpleDesc>(vDownSec, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer displayer;
            displayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            displayer.Display(iUpLimitNum, "iUpLimitNum");
            displayer.Display(iDownLimitNum, "iDownLimitNum");
            displayer.Display(this.vUpSec, "vUpSec");
            displayer.Display(this.vDownSec, "vDownSec");
        }
    }
}
