/*
 * Describes one account request entry: a nickname, image bytes, a profile string and a user type
 * code. The four fields move through the protocol stream as tags 0 to 3 in declaration order,
 * ReadFrom reads them back in that order, and Display prints them by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class GenAccountIdReqItem : ProtocolStruct
    {
        private string _sNickName = string.Empty;
        /// <summary>
        /// The image array starts null, unlike the string fields which start empty, so an entry
        /// without an image writes a null array.
        /// </summary>
        private byte[] _vtFaceData = null;
        private string _sProfile = string.Empty;
        /// <summary>
        /// Held as an int; the setter does not restrict it to the codes in its summary, so any
        /// integer passes through unchanged.
        /// </summary>
        private int _eUserType = 0;

        public GenAccountIdReqItem()
        {
        }
        ///<summary>
        /// 昵称
        ///</summary>
        public string sNickName
        {
            get
            {
                return this._sNickName;
            }
            set
            {
                this._sNickName = value;
            }
        }
        ///<summary>
        /// 人脸图片数据，jpg格式，限制1M，客户端需要压缩
        ///</summary>
        public byte[] vtFaceData
        {
            get
            {
                return this._vtFaceData;
            }
            set
            {
                this._vtFaceData = value;
            }
        }
        ///<summary>
        /// 登录cookie(safekey/sidp/...)
        ///</summary>
        public string sProfile
        {
            get
            {
                return this._sProfile;
            }
            set
            {
                this._sProfile = value;
            }
        }
        ///<summary>
        /// 用户类型: 0 老用户, 1 新用户, 2 仅老用户（保留）, 3 无cookie的老用户
        ///</summary>
        public int eUserType
        {
            get
            {
                return this._eUserType;
            }
            set
            {
                this._eUserType = value;
            }
        }
        /// <summary>
        /// Writes the byte array directly at tag 1 between the two strings; no size check is made
        /// here, so any limit has to be applied before this call.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(this.sNickName, 0);
            encodeStream.Write(this.vtFaceData, 1);
            encodeStream.Write(this.sProfile, 2);
            encodeStream.Write(this.eUserType, 3);
        }
        /// <summary>
        /// Each Read takes the current value and tag and its result replaces the property, all with
        /// false as the third argument; tags must stay paired with WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sNickName = _is.Read(this.sNickName, 0, false);
            this.vtFaceData = _is.Read(this.vtFaceData, 1, false);
            this.sProfile = _is.Read(this.sProfile, 2, false);
            this.eUserType = _is.Read(this.eUserType, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sNickName, "sNickName");
            displayer.Display(this.vtFaceData, "vtFaceData");
            displayer.Display(this.sProfile, "sProfile");
            displayer.Display(this.eUserType, "eUserType");
        }
    }
}
