/*
 * Four strings make up one struct: app id, open id, message type and content, under tags 0 to 3.
 * Because every field is a string, a mismatched tag cannot be caught by type, so WriteTo and
 * ReadFrom must keep the same numbering. Display prints the four fields in tag order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SendMsgByOpenIDReq : ProtocolStruct
    {
        private string _sAppID = string.Empty;

        private string _sOpenID = string.Empty;

        /// <summary>
        /// A free string; nothing here limits its values.
        /// </summary>
        private string _sMsgType = string.Empty;

        private string _sContent = string.Empty;

        public SendMsgByOpenIDReq()
        {
        }

        public string sAppID
        {
            get
            {
                return _sAppID;
            }
            set
            {
                _sAppID = value;
            }
        }

        public string sOpenID
        {
            get
            {
                return _sOpenID;
            }
            set
            {
                _sOpenID = value;
            }
        }

        public string sMsgType
        {
            get
            {
                return _sMsgType;
            }
            set
            {
                _sMsgType = value;
            }
        }

        public string sContent
        {
            get
            {
                return _sContent;
            }
            set
            {
                _sContent = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The incoming stream is wrapped in a new ProtocolEncodeStream, and all four writes go
            // through that wrapper.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sAppID, 0);
            _os.Write(sOpenID, 1);
            _os.Write(sMsgType, 2);
            _os.Write(sContent, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sAppID = _is.Read(sAppID, 0, false);
            sOpenID = _is.Read(sOpenID, 1, false);
            sMsgType = _is.Read(sMsgType, 2, false);
            sContent = _is.Read(sContent, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sAppID, "sAppID");
            _ds.Display(sOpenID, "sOpenID");
            _ds.Display(sMsgType, "sMsgType");
            _ds.Display(sContent, "sContent");
        }
    }
}
