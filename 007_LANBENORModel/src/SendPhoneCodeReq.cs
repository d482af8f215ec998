/*
 * Carries a UserInfo, a phone number and a short status under tags 0, 1 and 2. It has the same
 * layout as SendDYJPhoneCodeReq without the verify-code type at tag 3. WriteTo, ReadFrom and
 * Display all keep this field order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SendPhoneCodeReq : ProtocolStruct
    {
        /// <summary>
        /// Not initialized here; WriteTo hands whatever it holds to the stream unchanged.
        /// </summary>
        private UserInfo _stUserInfo;

        private string _sPhoneNum = string.Empty;

        /// <summary>
        /// Declared as short, so the short overloads of Write, Read and Display are chosen for it.
        /// </summary>
        private short _iStatus;

        public SendPhoneCodeReq()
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

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sPhoneNum, 1);
            _os.Write(iStatus, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested UserInfo is decoded from tag 0 without passing in the old value, unlike
            // the two scalar fields that follow.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sPhoneNum = _is.Read(sPhoneNum, 1, false);
            iStatus = _is.Read(iStatus, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display(sPhoneNum, "sPhoneNum");
            _ds.Display(iStatus, "iStatus");
        }
    }
}
