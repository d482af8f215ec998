/*
 * A response struct that pairs an integer return code with a message string. Both are serialized
 * under tags 0 and 1 and shown by Display in the same order.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class NotifyPrivateArtRsp : ProtocolStruct
    {
        /// <summary>
        /// The code starts at 0 and the message at an empty string. Neither value is checked or
        /// interpreted here, so what a code means is left to the caller.
        /// </summary>
        private int _iReturnCode;
        private string _sReturnMsg = string.Empty;

        public int iReturnCode
        {
            get
            {
                return this._iReturnCode;
            }
            set
            {
                this._iReturnCode = value;
            }
        }

        public string sReturnMsg
        {
            get
            {
                return this._sReturnMsg;
            }
            set
            {
                this._sReturnMsg = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream1 = new ProtocolEncodeStream(es);
            stream1.Write(this.iReturnCode, 0);
            stream1.Write(this.sReturnMsg, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Both reads pass false as the flag and hand over the current values, in the same tag
            // order as WriteTo.
            this.iReturnCode = _is.Read<int>(this.iReturnCode, 0, false);
            this.sReturnMsg = _is.Read<string>(this.sReturnMsg, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer1 = new ProtocolDisplayer(_os, _level);
            displayer1.Display(this.iReturnCode, l.ej(1628071731));
            displayer1.Display(this.sReturnMsg, l.ej(1628050454));
        }
    }
}
