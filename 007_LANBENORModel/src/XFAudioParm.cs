/*
 * Holds three integer settings, ePrecision, eRate and eCompressCode, at tags 0 to 2, and
 * serializes and displays them in that order.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class XFAudioParm : ProtocolStruct
    {
        /// <summary>
        /// All three fields are plain ints with no initializer, so each starts at 0. Nothing in
        /// this class limits the values they may take.
        /// </summary>
        private int _ePrecision;
        private int _eRate;
        private int _eCompressCode;

        public XFAudioParm()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.ePrecision, "ePrecision");
            displayer.Display(this.eRate, "eRate");
            displayer.Display(this.eCompressCode, "eCompressCode");
        }

        /// <summary>
        /// Read is passed each field's current value plus its tag, so the tag order 0, 1, 2 must
        /// stay aligned with WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.ePrecision = _is.Read(this.ePrecision, 0, false);
            this.eRate = _is.Read(this.eRate, 1, false);
            this.eCompressCode = _is.Read(this.eCompressCode, 2, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The fields are written into a new ProtocolEncodeStream built around es, in the same
            // tag order that ReadFrom uses.
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.ePrecision, 0);
            stream.Write(this.eRate, 1);
            stream.Write(this.eCompressCode, 2);
        }

        public int ePrecision
        {
            get
            {
                return this._ePrecision;
            }
            set
            {
                this._ePrecision = value;
            }
        }

        public int eRate
        {
            get
            {
                return this._eRate;
            }
            set
            {
                this._eRate = value;
            }
        }

        public int eCompressCode
        {
            get
            {
                return this._eCompressCode;
            }
            set
            {
                this._eCompressCode = value;
            }
        }
    }
}
