/*
 * Carries an instruction response holding a sub-command number at tag 0 and an opaque byte array
 * at tag 1. It is encoded, decoded and displayed in that order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaInstructRsp : ProtocolStruct
    {
        private int subCmd;
        /// <summary>
        /// Null until set or read. It is written and read whole and is not parsed here.
        /// </summary>
        private byte[] reserved;

        public YiyaInstructRsp()
        {
        }

        public int iSubCmd
        {
            get
            {
                return this.subCmd;
            }
            set
            {
                this.subCmd = value;
            }
        }

        public byte[] vcReserved
        {
            get
            {
                return this.reserved;
            }
            set
            {
                this.reserved = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
            protocolEncodeStream.Write(this.iSubCmd, 0);
            // The array is written with the same Write(value, tag) form as the int, under tag 1.
            protocolEncodeStream.Write(this.vcReserved, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iSubCmd = _is.Read(this.iSubCmd, 0, false);
            // The current array is passed in and the returned array replaces the field reference.
            this.vcReserved = _is.Read(this.vcReserved, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.iSubCmd, l.ej(1628067558));
            protocolDisplayer.Display(this.vcReserved, l.ej(1628174912));
        }
    }
}
