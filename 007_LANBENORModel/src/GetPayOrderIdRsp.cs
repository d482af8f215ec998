/*
 * Holds the reply to a pay order id request: a DtPayItem record at tag 0 and a pay channel int at
 * tag 1, written, read and printed in that order.
 */
namespace LANBENOR.Model
{
    using System.Runtime.CompilerServices;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class GetPayOrderIdRsp : ProtocolStruct
    {
        private DtPayItem dtPayItem;
        private int payChannel;

        public int iPayChannel
        {
            get
            {
                return this.payChannel;
            }
            set
            {
                this.payChannel = value;
            }
        }

        public DtPayItem stDtPayItem
        {
            get
            {
                return this.dtPayItem;
            }
            set
            {
                this.dtPayItem = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            // The record goes first at tag 0 and the channel at tag 1, as ReadFrom expects.
            stream.Write(this.stDtPayItem, 0);
            stream.Write(this.iPayChannel, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The record is read by type and tag alone; the channel read also receives its current
            // value, 0 on a fresh object. Both pass false.
            this.stDtPayItem = _is.Read<DtPayItem>(0, false);
            this.iPayChannel = _is.Read(this.iPayChannel, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<DtPayItem>(this.stDtPayItem, l.ej(0x610a3b0d));
            // Uses the same l.ej argument for iPayChannel as the two request classes that carry a
            // pay channel.
            displayer.Display(this.iPayChannel, l.ej(0x610a7513));
        }
    }
}
