/*
 * Request message holding a user record under tag 0 and a security code string under tag 1,
 * written, read and displayed in that tag order.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class CompanyReq : ProtocolStruct
    {
        /// <summary>
        /// No initializer, so stUserInfo is null until it is set or read.
        /// </summary>
        private UserInfo _userInfo;
        private string _dtSecCode = string.Empty;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.stUserInfo, 0);
            stream.Write(this.sDtSecCode, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike the string read on the next line, this call passes no current value, only the
            // type and the tag.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sDtSecCode = _is.Read(this.sDtSecCode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            displayer.Display(this.sDtSecCode, "sDtSecCode");
        }

        public UserInfo stUserInfo
        {
            get => 
                this._userInfo;
            set => 
                this._userInfo = value;
        }

        public string sDtSecCode
        {
            get => 
                this._dtSecCode;
            set => 
                this._dtSecCode = value;
        }
    }
}
