/*
 * Carries one command record (a type code, a sequence string, a flag and a nested Cookie) across
 * the shared protocol streams. WriteTo puts the four fields under tags 0 to 3, ReadFrom takes them
 * back under the same tags, and Display prints them by name, so the three methods must be edited
 * together.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class Command : ProtocolStruct
    {
        public Command()
        {
        }

        public int eCmdType
        {
            get
            {
                return this._eCmdType;
            }
            set
            {
                this._eCmdType = value;
            }
        }

        public string sSeq
        {
            get
            {
                return this._sSeq;
            }
            set
            {
                this._sSeq = value;
            }
        }

        public bool bReportResult
        {
            get
            {
                return this._bReportResult;
            }
            set
            {
                this._bReportResult = value;
            }
        }

        public Cookie stCookie
        {
            get
            {
                return this._stCookie;
            }
            set
            {
                this._stCookie = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream tmpProtocolEncodeStream_1 = new ProtocolEncodeStream(es);
            tmpProtocolEncodeStream_1.Write(this.eCmdType, 0);
            tmpProtocolEncodeStream_1.Write(this.sSeq, 1);
            tmpProtocolEncodeStream_1.Write(this.bReportResult, 2);
            tmpProtocolEncodeStream_1.Write(this.stCookie, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eCmdType = _is.Read(this.eCmdType, 0, false);
            this.sSeq = _is.Read(this.sSeq, 1, false);
            // Boxing the bool selects the object overload of Read, and the result is unboxed back,
            // so a returned value that is not a boxed bool makes the cast throw.
            this.bReportResult = (bool)_is.Read((object)this.bReportResult, 2, false);
            // The generic overload takes no current value, so whatever stCookie held before is
            // replaced by what the stream yields.
            this.stCookie = _is.Read<Cookie>(3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer tmpPd_1 = new ProtocolDisplayer(_os, _level);
            tmpPd_1.Display(this.eCmdType, "eCmdType");
            tmpPd_1.Display(this.sSeq, "sSeq");
            tmpPd_1.Display(this.bReportResult, "bReportResult");
            tmpPd_1.Display(this.stCookie, "stCookie");
        }

        private int _eCmdType = 0;

        private string _sSeq = string.Empty;

        /// <summary>
        /// Starts as true, so a new Command carries true here unless the caller or ReadFrom changes
        /// it.
        /// </summary>
        private bool _bReportResult = true;

        private Cookie _stCookie = null;
    }
}
