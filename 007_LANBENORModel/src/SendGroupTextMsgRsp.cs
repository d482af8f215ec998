/*
 * Holds a return code, an error message and a message id string under tags 0, 1 and 2. WriteTo,
 * ReadFrom and Display walk the fields in the same order, and the tag numbers are what a peer
 * matches on.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SendGroupTextMsgRsp : ProtocolStruct
    {
        private int _iRetCode;

        private string _sErrMsg = string.Empty;

        /// <summary>
        /// The id is a string here, whereas SendMsgByOpenIDRsp carries its id as an int.
        /// </summary>
        private string _sMsgId = string.Empty;

        public SendGroupTextMsgRsp()
        {
        }

        public int iRetCode
        {
            get
            {
                return _iRetCode;
            }
            set
            {
                _iRetCode = value;
            }
        }

        public string sErrMsg
        {
            get
            {
                return _sErrMsg;
            }
            set
            {
                _sErrMsg = value;
            }
        }

        public string sMsgId
        {
            get
            {
                return _sMsgId;
            }
            set
            {
                _sMsgId = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRetCode, 0);
            _os.Write(sErrMsg, 1);
            _os.Write(sMsgId, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tags must match WriteTo exactly; because tags 1 and 2 are both strings, swapping
            // them here would put the message id into sErrMsg.
            iRetCode = _is.Read(iRetCode, 0, false);
            sErrMsg = _is.Read(sErrMsg, 1, false);
            sMsgId = _is.Read(sMsgId, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iRetCode, "iRetCode");
            _ds.Display(sErrMsg, "sErrMsg");
            _ds.Display(sMsgId, "sMsgId");
        }
    }
}
