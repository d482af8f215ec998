/*
 * Carries a user, a content string, an id and an integer security type as a protocol request with
 * tags 0 to 3; Display, ReadFrom and WriteTo walk the fields in that order.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class ProcessNewsContentReq : ProtocolStruct
    {
        /// <summary>
        /// _stUserInfo has no initializer, while the two strings start as string.Empty and eSecType
        /// at 0.
        /// </summary>
        private UserInfo _stUserInfo;
        private string _sContent = string.Empty;
        private string _sId = string.Empty;
        /// <summary>
        /// eSecType is a plain int rather than an enum type, so any integer is stored, encoded and
        /// displayed as it is.
        /// </summary>
        private int _eSecType;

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

        public int eSecType
        {
            get
            {
                return this._eSecType;
            }
            set
            {
                this._eSecType = value;
            }
        }

        public string sContent
        {
            get
            {
                return this._sContent;
            }
            set
            {
                this._sContent = value;
            }
        }

        public string sId
        {
            get
            {
                return this._sId;
            }
            set
            {
                this._sId = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            displayer.Display(this.sContent, "sContent");
            displayer.Display(this.sId, "sId");
            displayer.Display(this.eSecType, "eSecType");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested UserInfo is read with Read<T>(tag, false) and no current value. The
            // string and int fields after it each pass in the value they hold now.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sContent = _is.Read(this.sContent, 1, false);
            this.sId = _is.Read(this.sId, 2, false);
            this.eSecType = _is.Read(this.eSecType, 3, false);
        }

        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(_os);
            stream.Write(this.stUserInfo, 0);
            stream.Write(this.sContent, 1);
            stream.Write(this.sId, 2);
            stream.Write(this.eSecType, 3);
        }
    }
}
