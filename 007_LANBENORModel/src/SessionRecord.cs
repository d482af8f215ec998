/*
 * Couples a UserSession with a long time value and an int result under tags 0, 1 and 2, which are
 * written, read and displayed in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SessionRecord : ProtocolStruct
    {
        private UserSession _stUserSession;

        /// <summary>
        /// Declared as long, so the 64-bit overloads are used; nothing here says what unit it
        /// counts.
        /// </summary>
        private long _tTime;

        private int _iRes;

        public SessionRecord()
        {
        }

        public UserSession stUserSession
        {
            get
            {
                return _stUserSession;
            }
            set
            {
                _stUserSession = value;
            }
        }

        public long tTime
        {
            get
            {
                return _tTime;
            }
            set
            {
                _tTime = value;
            }
        }

        public int iRes
        {
            get
            {
                return _iRes;
            }
            set
            {
                _iRes = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The nested session goes to tag 0 through the same Write name used for the scalars;
            // overload resolution picks the form for its type.
            _os.Write(stUserSession, 0);
            _os.Write(tTime, 1);
            _os.Write(iRes, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read<UserSession> returns the value for tag 0 without being given the current one,
            // and the property is replaced by it.
            stUserSession = _is.Read<UserSession>(0, false);
            tTime = _is.Read(tTime, 1, false);
            iRes = _is.Read(iRes, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserSession>(stUserSession, "stUserSession");
            _ds.Display(tTime, "tTime");
            _ds.Display(iRes, "iRes");
        }
    }
}
