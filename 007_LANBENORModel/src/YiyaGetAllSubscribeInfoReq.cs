/*
 * Carries a request holding one reserved int, which is written, read and displayed under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaGetAllSubscribeInfoReq : ProtocolStruct
    {
        private int reserve;

        public YiyaGetAllSubscribeInfoReq()
        {
        }

        public int iReserve
        {
            get
            {
                return this.reserve;
            }
            set
            {
                this.reserve = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The only field, written at tag 0. Its value is 0 unless it has been set.
            new ProtocolEncodeStream(es).Write(this.iReserve, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iReserve = _is.Read(this.iReserve, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.iReserve, l.ej(1628174953));
        }
    }
}
