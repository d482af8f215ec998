/*
 * Wraps a single UserInfo as tag 0 of the protocol stream, writing it, reading it back by type and
 * printing it by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class GenGuidReq : ProtocolStruct
    {
        /// <summary>
        /// Starts null, so an unset request writes a null UserInfo.
        /// </summary>
        private UserInfo _stUserInfo = null;

        public GenGuidReq()
        {
        }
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
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.stUserInfo, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads by type and tag without passing the current value; the decoder's result
            // replaces the property.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<UserInfo>(this.stUserInfo, "stUserInfo");
        }
    }
}
