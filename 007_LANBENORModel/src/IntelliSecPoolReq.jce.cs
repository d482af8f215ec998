/*
 * Wraps a request made of a string id at tag 0 and a nested UserInfo at tag 1, and encodes,
 * decodes and prints both through the shared protocol stream and displayer types.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class IntelliSecPoolReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        string _sId = string.Empty;

        /// <summary>
        /// Property sId.
        /// </summary>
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

        /// <summary>
        /// Has no initializer, so stUserInfo is null until it is assigned or decoded.
        /// </summary>
        UserInfo _stUserInfo;

        /// <summary>
        /// Property stUserInfo.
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

        public IntelliSecPoolReq()
        {
        }

        /// <summary>
        /// Write to stream.
        /// </summary>
        /// <param name="es">ProtocolEncodeStream.</param>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            // Writes sId first, then the nested user structure; ReadFrom expects the same two
            // tags.
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(this.sId, 0);
            _os.Write(this.stUserInfo, 1);
        }

        /// <summary>
        /// Read from stream.
        /// </summary>
        /// <param name="_is">ProtocolDecodeStream.</param>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.sId = _is.Read(this.sId, 0, false);
            // Read<UserInfo> is given the type rather than the current value, and the property
            // takes whatever it returns.
            this.stUserInfo = _is.Read<UserInfo>(1, false);
        }

        /// <summary>
        /// Display as string.
        /// </summary>
        /// <param name="_os">StringBuilder.</param>
        /// <param name="_level">Displayer level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints the two fields labelled with their property names.
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(this.sId, @"sId");
            _ds.Display(this.stUserInfo, @"stUserInfo");
        }
    }
}
