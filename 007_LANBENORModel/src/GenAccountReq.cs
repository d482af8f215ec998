/*
 * Carries the inputs for creating an account: two id strings, a login type, image bytes and a
 * nested AccountInfo. WriteTo sends them as tags 0 to 4, ReadFrom reads the same tags, and Display
 * prints each, handing the nested AccountInfo to the displayer's generic overload.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    ///<summary>
    /// 游客用openid，unionid和图片数据都为空，这时直接生成账户
    ///openid模式，image是base64图片数据，unionid模式image已保存在账号中心，不需要传
    ///</summary>
    public sealed class GenAccountReq : ProtocolStruct
    {
        private string _sOpenId = string.Empty;
        private string _sUnionId = string.Empty;
        private int _eLoginType = 0;
        /// <summary>
        /// Starts null like the nested AccountInfo, while the id strings start empty.
        /// </summary>
        private byte[] _vtFaceData = null;
        /// <summary>
        /// The nested struct starts null; WriteTo passes it to the encoder as it is.
        /// </summary>
        private AccountInfo _stAccountInfo = null;

        public GenAccountReq()
        {
        }
        public string sOpenId
        {
            get
            {
                return this._sOpenId;
            }
            set
            {
                this._sOpenId = value;
            }
        }
        public string sUnionId
        {
            get
            {
                return this._sUnionId;
            }
            set
            {
                this._sUnionId = value;
            }
        }
        public int eLoginType
        {
            get
            {
                return this._eLoginType;
            }
            set
            {
                this._eLoginType = value;
            }
        }
        ///<summary>
        /// 图片数据，jpg格式，限制1M，客户端需要压缩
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
        public AccountInfo stAccountInfo
        {
            get
            {
                return this._stAccountInfo;
            }
            set
            {
                this._stAccountInfo = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(this.sOpenId, 0);
            encodeStream.Write(this.sUnionId, 1);
            encodeStream.Write(this.eLoginType, 2);
            encodeStream.Write(this.vtFaceData, 3);
            // Writes the nested AccountInfo at tag 4 as a single struct value.
            encodeStream.Write(this.stAccountInfo, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sOpenId = _is.Read(this.sOpenId, 0, false);
            this.sUnionId = _is.Read(this.sUnionId, 1, false);
            this.eLoginType = _is.Read(this.eLoginType, 2, false);
            this.vtFaceData = _is.Read(this.vtFaceData, 3, false);
            // Unlike the other fields, this Read receives only the type, the tag and the flag, not
            // the current value, so the property is set from the decoder's result alone.
            this.stAccountInfo = _is.Read<AccountInfo>(4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sOpenId, "sOpenId");
            displayer.Display(this.sUnionId, "sUnionId");
            displayer.Display(this.eLoginType, "eLoginType");
            displayer.Display(this.vtFaceData, "vtFaceData");
            // The generic Display overload is given the AccountInfo type so the nested struct is
            // printed through it.
            displayer.Display<AccountInfo>(this.stAccountInfo, "stAccountInfo");
        }
    }
}
