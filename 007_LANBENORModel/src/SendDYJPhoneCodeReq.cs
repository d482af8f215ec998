/*
 * Carries a user record, phone number, short status and int verify-code type as one protocol
 * struct. WriteTo and ReadFrom use tags 0 to 3 in the same order, and Display prints each field
 * under its own name. A peer decoding this struct matches on those tag numbers, so a tag changed
 * in WriteTo must change in ReadFrom too.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SendDYJPhoneCodeReq : ProtocolStruct
    {
        private string _sPhoneNum = string.Empty;
        /// <summary>
        /// Not initialized here; it holds its type's default until it is assigned or decoded.
        /// </summary>
        private UserInfo _stUserInfo;
        private short _iStatus;
        private int _eVerifyCodeType;

        public SendDYJPhoneCodeReq()
        {
        }

        public UserInfo stUserInfo
        {
            get
            {
                return _stUserInfo;
            }
            set
            {
                _stUserInfo = value;
            }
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

        public short iStatus
        {
            get
            {
                return _iStatus;
            }
            set
            {
                _iStatus = value;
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
            ProtocolEncodeStream outputstream = new ProtocolEncodeStream(es);
            // Tag 0 is the nested UserInfo. The tag numbers, not the line order, pair each write
            // with its read.
            outputstream.Write(stUserInfo, 0);
            outputstream.Write(sPhoneNum, 1);
            outputstream.Write(iStatus, 2);
            outputstream.Write(eVerifyCodeType, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // This generic Read is not given the current value, so the property is replaced by
            // whatever the decoder returns for tag 0.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sPhoneNum = _is.Read(sPhoneNum, 1, false);
            iStatus = _is.Read(iStatus, 2, false);
            eVerifyCodeType = _is.Read(eVerifyCodeType, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display(sPhoneNum, "sPhoneNum");
            _ds.Display(iStatus, "iStatus");
            _ds.Display(eVerifyCodeType, "eVerifyCodeType");
        }
    }
}
