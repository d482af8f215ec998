/*
 * Reply holding a return code, error text and an int message id under tags 0, 1 and 2, written,
 * read and displayed in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SendMsgByOpenIDRsp : ProtocolStruct
    {
        private int _iRetCode;

        private string _sErrMsg = string.Empty;

        /// <summary>
        /// Zero until the field is set or a reply is decoded.
        /// </summary>
        private int _iMsgID;

        public SendMsgByOpenIDRsp()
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

        public int iMsgID
        {
            get
            {
                return _iMsgID;
            }
            set
            {
                _iMsgID = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Only the variable name differs from the other structs. The tags 0 to 2 are what the
            // decoder matches, not the order of these lines.
            ProtocolEncodeStream outputstream = new ProtocolEncodeStream(es);
            outputstream.Write(iRetCode, 0);
            outputstream.Write(sErrMsg, 1);
            outputstream.Write(iMsgID, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The int and string reads resolve to different Read overloads, chosen by the type of
            // the value passed in.
            iRetCode = _is.Read(iRetCode, 0, false);
            sErrMsg = _is.Read(sErrMsg, 1, false);
            iMsgID = _is.Read(iMsgID, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iRetCode, "iRetCode");
            _ds.Display(sErrMsg, "sErrMsg");
            _ds.Display(iMsgID, "iMsgID");
        }
    }
}
