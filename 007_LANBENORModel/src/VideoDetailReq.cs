/*
 * Pairs a nested UserInfo with a string key, which WriteTo writes under tags 0 and 1. ReadFrom
 * reads them back from the same tags, and Display prints both by name.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class VideoDetailReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public VideoDetailReq() {
        }
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }
        public string sVideoKey
        {
            get { return _sVideoKey; }
            set { _sVideoKey = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sVideoKey, 1);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            // The nested UserInfo goes through the generic Read<UserInfo> overload with only its
            // tag and flag, while the string read also passes its current value.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sVideoKey = _is.Read(sVideoKey, 1, false);
        }
        public override void Display(StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(sVideoKey, "sVideoKey");
        }
        /// <summary>
        /// This field has no initializer, so stUserInfo is null on a new instance until it is set
        /// or read.
        /// </summary>
        UserInfo _stUserInfo;
        string _sVideoKey = string.Empty;
    }
}
