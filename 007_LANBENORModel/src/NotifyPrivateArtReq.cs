/*
 * A request struct of four strings for the ProtocolStruct streams, using tags 0 to 3 in the order
 * sId, sContent, sFrom, sSignStr. All four strings begin empty, so a fresh instance holds no null
 * strings. Display shows them in the same tag order.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class NotifyPrivateArtReq : ProtocolStruct
    {
        private string _sId = string.Empty;
        private string _sContent = string.Empty;
        private string _sFrom = string.Empty;
        private string _sSignStr = string.Empty;

        public string sId
        {
            get
            {
                return this._sId;
            }
            set
            {
                this._sId = value;
            }
        }

        public string sContent
        {
            get
            {
                return this._sContent;
            }
            set
            {
                this._sContent = value;
            }
        }

        public string sFrom
        {
            get
            {
                return this._sFrom;
            }
            set
            {
                this._sFrom = value;
            }
        }

        public string sSignStr
        {
            get
            {
                return this._sSignStr;
            }
            set
            {
                this._sSignStr = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream1 = new ProtocolEncodeStream(es);
            stream1.Write(this.sId, 0);
            stream1.Write(this.sContent, 1);
            stream1.Write(this.sFrom, 2);
            // sSignStr is written last under tag 3. This class only carries it and neither
            // computes nor checks anything about it.
            stream1.Write(this.sSignStr, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The first two reads pass true as the last argument, while tags 2 and 3 pass false.
            // The decoder is therefore called differently for sId and sContent than for sFrom and
            // sSignStr. Keep each flag with its member if tags are renumbered.
            this.sId = _is.Read<string>(this.sId, 0, true);
            this.sContent = _is.Read<string>(this.sContent, 1, true);
            this.sFrom = _is.Read<string>(this.sFrom, 2, false);
            this.sSignStr = _is.Read<string>(this.sSignStr, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer1 = new ProtocolDisplayer(_os, _level);
            // One call per member, in tag order, each with its own l.ej argument.
            displayer1.Display(this.sId, l.ej(1628061751));
            displayer1.Display(this.sContent, l.ej(1628067473));
            displayer1.Display(this.sFrom, l.ej(1628051277));
            displayer1.Display(this.sSignStr, l.ej(1628079538));
        }
    }
}
