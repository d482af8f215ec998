/*
 * Carries a user and a product name as a protocol request with tags 0 and 1; Display, ReadFrom and
 * WriteTo handle them in that order.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class ProductIndustrialChainReq : ProtocolStruct
    {
        private UserInfo _stUserInfo;
        private string _sProductName = string.Empty;

        public UserInfo stUserInfo
        {
            get
            {
                return this._stUserInfo;
            }
            set
            {
                this._stUserInfo = value;
            }
        }

        public string sProductName
        {
            get
            {
                return this._sProductName;
            }
            set
            {
                this._sProductName = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            displayer.Display(this.sProductName, "sProductName");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // UserInfo is read with Read<T>(tag, false) and no current value, while sProductName
            // passes its current string, which is string.Empty on a new instance.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sProductName = _is.Read(this.sProductName, 1, false);
        }

        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(_os);
            // These tags must stay equal to those in ReadFrom: 0 for the user and 1 for the
            // product name.
            stream.Write(this.stUserInfo, 0);
            stream.Write(this.sProductName, 1);
        }
    }
}
