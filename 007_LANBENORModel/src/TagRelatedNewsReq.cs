/*
 * Forms a request for news related to a tag. It carries the caller's UserInfo, the tag text, a
 * border news id and a direction number, under tags 0 to 3. UserInfo is a nested protocol struct,
 * so it is written, read and displayed through the generic calls. The plain fields use the scalar
 * overloads.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TagRelatedNewsReq : ProtocolStruct
    {
        public TagRelatedNewsReq()
        {
        }
        /// <summary>
        /// Unlike the string fields, this member has no initializer and is null until it is
        /// assigned or read.
        /// </summary>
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
        public string sTag
        {
            get
            {
                return this._sTag;
            }
            set
            {
                this._sTag = value;
            }
        }
        public string sBorderNewsId
        {
            get
            {
                return this._sBorderNewsId;
            }
            set
            {
                this._sBorderNewsId = value;
            }
        }
        public int iDirection
        {
            get
            {
                return this._iDirection;
            }
            set
            {
                this._iDirection = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);
            _os.Write(this.sTag, 1);
            _os.Write(this.sBorderNewsId, 2);
            _os.Write(this.iDirection, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested struct is read through Read<UserInfo> with only the tag and flag, so no
            // current value is passed in as it is for the string and int fields.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sTag = _is.Read(this.sTag, 1, false);
            this.sBorderNewsId = _is.Read(this.sBorderNewsId, 2, false);
            this.iDirection = _is.Read(this.iDirection, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display(this.sTag, "sTag");
            _ds.Display(this.sBorderNewsId, "sBorderNewsId");
            _ds.Display(this.iDirection, "iDirection");
        }
        /// <summary>
        /// The two strings default to string.Empty and the direction to 0. stUserInfo defaults to
        /// null.
        /// </summary>
        private UserInfo _stUserInfo;
        private string _sTag = string.Empty;
        private string _sBorderNewsId = string.Empty;
        private int _iDirection;
    }
}
