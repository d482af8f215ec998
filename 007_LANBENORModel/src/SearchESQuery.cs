/*
 * Holds an int field code and two float bounds, low and high, as tags 0, 1 and 2. WriteTo and
 * ReadFrom process them in that order, and Display prints them with fixed labels. SearchESReq
 * carries a list of these at its tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SearchESQuery : ProtocolStruct
    {
        private int field;
        /// <summary>
        /// No check here that fLow is at most fHigh; for example 10.5 and 2.0 are stored and
        /// encoded unchanged in that order.
        /// </summary>
        private float low;
        private float high;
        public SearchESQuery()
        {
        }
        public int eField
        {
            get
            {
                return this.field;
            }
            set
            {
                this.field = value;
            }
        }
        public float fLow
        {
            get
            {
                return this.low;
            }
            set
            {
                this.low = value;
            }
        }
        public float fHigh
        {
            get
            {
                return this.high;
            }
            set
            {
                this.high = value;
            }
        }
        /// <summary>
        /// Floats go through the generic Write overload, unlike the account ids elsewhere in this
        /// model, which use WriteUInt32.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(eField, 0);
            mem_ProtocolEncodeStream.Write(fLow, 1);
            mem_ProtocolEncodeStream.Write(fHigh, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eField = _is.Read(this.eField, 0, false);
            this.fLow = _is.Read(this.fLow, 1, false);
            this.fHigh = _is.Read(this.fHigh, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.eField, "" + "\x5863\x6b3d");
            displayer.Display(this.fLow, "" + "\x59d3\x72ac\x699b\x59d3");
            displayer.Display(this.fHigh, "" + "\x59d2\x912e\x599b\x59d3");
        }
    }
}
