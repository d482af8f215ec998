/*
 * Wraps a single sId string as a ProtocolStruct, writing it under tag 0, reading it back from tag
 * 0 and displaying it.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdditionLiftedReq : ProtocolStruct
    {
        public AdditionLiftedReq()
        {
        }

        public string sId
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.sId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sId = _is.Read(this.sId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.sId, l.ej(1628061751));
        }

        /// <summary>
        /// Starts as string.Empty, so an unset request encodes an empty string rather than null at
        /// tag 0.
        /// </summary>
        private string id = string.Empty;
    }
}
