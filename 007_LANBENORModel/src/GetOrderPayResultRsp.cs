/*
 * Holds the answer to a pay result query as two ints, a return code at tag 0 and a pay status at
 * tag 1, which it encodes, decodes and prints in that order.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class GetOrderPayResultRsp : ProtocolStruct
    {
        private int returnCode;
        private int payStatus;

        public int iPayStatus
        {
            get
            {
                return this.payStatus;
            }
            set
            {
                this.payStatus = value;
            }
        }

        public int iReturnCode
        {
            get
            {
                return this.returnCode;
            }
            set
            {
                this.returnCode = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            // Return code takes tag 0 and status tag 1; ReadFrom relies on that same pairing.
            stream.Write(this.iReturnCode, 0);
            stream.Write(this.iPayStatus, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is given the field's current value, 0 on a fresh object, plus the tag;
            // both pass false.
            this.iReturnCode = _is.Read(this.iReturnCode, 0, false);
            this.iPayStatus = _is.Read(this.iPayStatus, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iReturnCode, l.ej(0x610a6733));
            displayer.Display(this.iPayStatus, l.ej(0x610a388e));
        }
    }
}
