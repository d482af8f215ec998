/*
 * Encodes and decodes a request carrying user, account, login-type, phone, third-party login,
 * merge-type and verification-code fields through the tagged protocol streams. WriteTo, ReadFrom
 * and Display each visit the seven fields in the same order with tags 0 to 6. WriteTo and ReadFrom
 * must keep the same tag for a field so that a round trip restores it. Each private backing field
 * is reached through a matching public property.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class MergeAccountIdReq : ProtocolStruct 
    {
        private UserInfo stUserInfopri;
        private AccountInfo stAccountInfopri;
        private int eLoginTypepri;
        /// <summary>
        /// The phone number starts as an empty string rather than null, so a fresh request already
        /// holds a string for tag 3.
        /// </summary>
        private string sPhoneNumberpri = string.Empty;
        private ThirdLoginInfo stThirdLoginInfopri;
        private int eMergeTypepri;
        private VerifyCode stVerifyCodepri;
        
        public override void WriteTo(ProtocolEncodeStream es) 
        {
            // WriteTo writes through a new stream built from the one passed in, not to that stream
            // directly.
            ProtocolEncodeStream ps = new ProtocolEncodeStream(es);
            ps.Write(this.stUserInfo, 0);
            ps.Write(this.stAccountInfo, 1);
            ps.Write(this.eLoginType, 2);
            ps.Write(this.sPhoneNumber, 3);
            ps.Write(this.stThirdLoginInfo, 4);
            ps.Write(this.eMergeType, 5);
            ps.Write(this.stVerifyCode, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is) 
        {
            // Struct fields are read with only a tag, while the int and string fields pass their
            // current value along with the tag.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountInfo = _is.Read<AccountInfo>(1, false);
            this.eLoginType = _is.Read(this.eLoginType, 2, false);
            this.sPhoneNumber = _is.Read(this.sPhoneNumber, 3, false);
            this.stThirdLoginInfo = _is.Read<ThirdLoginInfo>(4, false);
            this.eMergeType = _is.Read(this.eMergeType, 5, false);
            this.stVerifyCode = _is.Read<VerifyCode>(6, false);
        }

        public override void Display(StringBuilder _os, int _level) 
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display<AccountInfo>(this.stAccountInfo, "stAccountInfo");
            _ds.Display(this.eLoginType, "eLoginType");
            _ds.Display(this.sPhoneNumber, "sPhoneNumber");
            _ds.Display<ThirdLoginInfo>(this.stThirdLoginInfo, "stThirdLoginInfo");
            _ds.Display(this.eMergeType, "eMergeType");
            _ds.Display<VerifyCode>(this.stVerifyCode, "stVerifyCode");
        }

        public UserInfo stUserInfo { get => stUserInfopri; set => stUserInfopri = value; }
        public AccountInfo stAccountInfo { get => stAccountInfopri; set => stAccountInfopri = value; }
        public int eLoginType { get => eLoginTypepri; set => eLoginTypepri = value; }
        public string sPhoneNumber { get => sPhoneNumberpri; set => sPhoneNumberpri = value; }
        public ThirdLoginInfo stThirdLoginInfo { get => stThirdLoginInfopri; set => stThirdLoginInfopri = value; }
        public int eMergeType { get => eMergeTypepri; set => eMergeTypepri = value; }
        public VerifyCode stVerifyCode { get => stVerifyCodepri; set => stVerifyCodepri = value; }
    }
}
