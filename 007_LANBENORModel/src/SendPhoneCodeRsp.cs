/*
 * Reply with an int return code at tag 0 and a message string at tag 1, encoded, decoded and
 * displayed in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SendPhoneCodeRsp : ProtocolStruct
    {
        /// <summary>
        /// These backing fields are public, so callers can set them directly; the properties read
        /// and write the same storage.
        /// </summary>
        public int _iRetCode;
        public string _sRetMsg = string.Empty;

        public SendPhoneCodeRsp()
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

        public string sRetMsg
        {
            get
            {
                return _sRetMsg;
            }
            set
            {
                _sRetMsg = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRetCode, 0);
            _os.Write(sRetMsg, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read overwrites both properties with the decoded values, taking the current ones as
            // its first argument.
            iRetCode = _is.Read(iRetCode, 0, false);
            sRetMsg = _is.Read(sRetMsg, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iRetCode, "iRetCode");
            _ds.Display(sRetMsg, "sRetMsg");
        }
    }
}
