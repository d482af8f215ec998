/*
 * Carries two strings, msg_id and msg_status, between this object and the protocol streams under
 * tags 0 and 1, and lists them through Display. Here msg_id is a string, while the two
 * send-message responses keep their msg_id as a number.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WXJsonQueryGroupMsgRsp : ProtocolStruct
    {
        private string _msg_id = string.Empty;
        private string _msg_status = string.Empty;

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _param1 = new ProtocolDisplayer(_os, _level);
            _param1.Display(this._msg_id, l.ej(1628168786));
            _param1.Display(this._msg_status, l.ej(1628168773));
        }

        /// <summary>
        /// Tags 0 and 1 must match those in WriteTo. Swapping them on one side only would put the
        /// status into msg_id on read.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._msg_id = _is.Read(this._msg_id, 0, false);
            this._msg_status = _is.Read(this._msg_status, 1, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _param1 = new ProtocolEncodeStream(es);
            _param1.Write(this._msg_id, 0);
            _param1.Write(this._msg_status, 1);
        }

        public string msg_id
        {
            get
            {
                return this._msg_id;
            }
            set
            {
                this._msg_id = value;
            }
        }

        public string msg_status
        {
            get
            {
                return this._msg_status;
            }
            set
            {
                this._msg_status = value;
            }
        }
    }
}
