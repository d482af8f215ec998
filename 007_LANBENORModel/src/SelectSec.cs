/*
 * Holds one selected security: a pool id, code, name, buy price, stop-loss and stop-gain levels, a
 * reason and a creation time. WriteTo writes the eight fields under tags 0 to 7 in declaration
 * order. ReadFrom reads them back from the same tags in the same order, and Display prints them by
 * name. Strings default to empty and the floats and the long default to zero, so an unset price or
 * time is passed to Write as 0.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class SelectSec : ProtocolStruct
    {
        private string sPoolIdField = string.Empty;
        private string sSecCodeField = string.Empty;
        private string sSecNameField = string.Empty;
        /// <summary>
        /// The three price fields are single-precision floats, so a value such as 10.15 is held to
        /// only about seven significant digits; they are written at tags 3, 4 and 5.
        /// </summary>
        private float fBuyPriceField;
        private float fStopLossField;
        private float fStopGainField;
        private string sSelectReasonField = string.Empty;
        /// <summary>
        /// A 64-bit value written at tag 7. Nothing in this class assigns it, so it stays 0 unless
        /// a caller or ReadFrom sets it.
        /// </summary>
        private long lCreateTimeField;
        public SelectSec()
        {
        }

        public string sPoolId
        {
            get
            {
                return this.sPoolIdField;
            }
            set
            {
                this.sPoolIdField = value;
            }
        }

        public string sSecCode
        {
            get
            {
                return this.sSecCodeField;
            }
            set
            {
                this.sSecCodeField = value;
            }
        }

        public string sSecName
        {
            get
            {
                return this.sSecNameField;
            }
            set
            {
                this.sSecNameField = value;
            }
        }

        public float fBuyPrice
        {
            get
            {
                return this.fBuyPriceField;
            }
            set
            {
                this.fBuyPriceField = value;
            }
        }

        public float fStopLoss
        {
            get
            {
                return this.fStopLossField;
            }
            set
            {
                this.fStopLossField = value;
            }
        }

        public float fStopGain
        {
            get
            {
                return this.fStopGainField;
            }
            set
            {
                this.fStopGainField = value;
            }
        }

        public string sSelectReason
        {
            get
            {
                return this.sSelectReasonField;
            }
            set
            {
                this.sSelectReasonField = value;
            }
        }

        public long lCreateTime
        {
            get
            {
                return this.lCreateTimeField;
            }
            set
            {
                this.lCreateTimeField = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {

            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sPoolId, 0);
            stream.Write(this.sSecCode, 1);
            stream.Write(this.sSecName, 2);
            // Floats and the long go through the same family of Write overloads as the strings,
            // picked by argument type. Changing a field's type therefore changes which overload
            // encodes that tag.
            stream.Write(this.fBuyPrice, 3);
            stream.Write(this.fStopLoss, 4);
            stream.Write(this.fStopGain, 5);
            stream.Write(this.sSelectReason, 6);
            stream.Write(this.lCreateTime, 7);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sPoolId = _is.Read(this.sPoolId, 0, false);
            this.sSecCode = _is.Read(this.sSecCode, 1, false);
            this.sSecName = _is.Read(this.sSecName, 2, false);
            // Each Read receives the current value, whose type picks the overload that decodes tag
            // 3, 4 or 5 as a float.
            this.fBuyPrice = _is.Read(this.fBuyPrice, 3, false);
            this.fStopLoss = _is.Read(this.fStopLoss, 4, false);
            this.fStopGain = _is.Read(this.fStopGain, 5, false);
            this.sSelectReason = _is.Read(this.sSelectReason, 6, false);
            this.lCreateTime = _is.Read(this.lCreateTime, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sPoolId, "sPoolId");
            displayer.Display(this.sSecCode, "sSecCode");
            displayer.Display(this.sSecName, "sSecName");
            displayer.Display(this.fBuyPrice, "fBuyPrice");
            displayer.Display(this.fStopLoss, "fStopLoss");
            displayer.Display(this.fStopGain, "fStopGain");
            displayer.Display(this.sSelectReason, "sSelectReason");
            displayer.Display(this.lCreateTime, "lCreateTime");
        }
    }
}
