/*
 * Defines a protocol request carrying only a user info struct, serialized under field tag 0
 * through the shared encode, decode and display streams.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class LiveVideoScheduleReq : ProtocolStruct
    {
        private UserInfo _stUserInfo;

        public LiveVideoScheduleReq()
        {
        }

        public UserInfo stUserInfo
        {
            get
            {
                return _stUserInfo;
            }
            set
            {
                _stUserInfo = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The tag 0 used here must match the one ReadFrom reads, so both sides address the
            // same field.
            _os.Write(stUserInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The output is labelled with the property name.
            _ds.Display(stUserInfo, "stUserInfo");
        }
    }
}
