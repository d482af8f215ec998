/*
 * Pair of protocol messages. The request carries only a user record under tag 0, and the response
 * carries one flag, bOpen, also under tag 0. Each class writes, reads and displays its single
 * field under that tag.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Text;

    public sealed class CompetitionButtonReq : ProtocolStruct
    {
        private UserInfo _userInfo;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.stUserInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<UserInfo>(this.stUserInfo, "stUserInfo");
        }

        public UserInfo stUserInfo
        {
            get => 
                this._userInfo;
            set => 
                this._userInfo = value;
        }
    }

    public sealed class CompetitionButtonRsp : ProtocolStruct
    {
        /// <summary>
        /// Defaults to false, which is what WriteTo sends when bOpen was never set.
        /// </summary>
        private bool _open;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.bOpen, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The bool is boxed to call the object overload of Read and cast back afterwards. The
            // decoded result must be a boxed bool, or the cast throws.
            this.bOpen = (bool) _is.Read((object) this.bOpen, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.bOpen, "bOpen");
        }

        public bool bOpen
        {
            get => 
                this._open;
            set => 
                this._open = value;
        }
    }
}
