/*
 * Holds a phone number and an int verify-code type under tags 0 and 1. SendDYJPhoneCodeReq carries
 * the same pair at tags 1 and 3, so the numbering differs between the two structs.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SendYQHYLoginPasswordReq : ProtocolStruct
    {
        private string _sPhoneNum = string.Empty;

        /// <summary>
        /// Declared as a plain int, not an enum type; nothing here checks its range.
        /// </summary>
        private int _eVerifyCodeType;

        public SendYQHYLoginPasswordReq()
        {
        }

        public string sPhoneNum
        {
            get
            {
                return _sPhoneNum;
            }
            set
            {
                _sPhoneNum = value;
            }
        }

        public int eVerifyCodeType
        {
            get
            {
                return _eVerifyCodeType;
            }
            set
            {
                _eVerifyCodeType = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sPhoneNum, 0);
            _os.Write(eVerifyCodeType, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tags 0 and 1 must match WriteTo; swapping them would pair a string tag with an int
            // read.
            sPhoneNum = _is.Read(sPhoneNum, 0, false);
            eVerifyCodeType = _is.Read(eVerifyCodeType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sPhoneNum, "sPhoneNum");
            _ds.Display(eVerifyCodeType, "eVerifyCodeType");
        }
    }
}
