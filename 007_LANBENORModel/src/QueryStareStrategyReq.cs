/*
 * Wraps a single UserInfo as a request: WriteTo writes it at tag 0, ReadFrom reads it back at tag
 * 0 by type, and Display shows it by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QueryStareStrategyReq : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned, and WriteTo hands whatever it holds to the stream.
        /// </summary>
        UserInfo _stUserInfo;

        public QueryStareStrategyReq()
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

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);
        }


        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
        }

    }
}
