/*
 * Request message whose only content is a UserInfo, encoded and decoded at tag 0 and printed under
 * the name "stUserInfo".
 */
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetYxtCourseFeeListReq : ProtocolStruct
    {
        /// <summary>
        /// Null until set, so a freshly constructed request carries no user info.
        /// </summary>
        UserInfo _stUserInfo;

        public GetYxtCourseFeeListReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(stUserInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Uses the generic Read with only the tag, unlike fields whose current value is passed
            // in.
            stUserInfo = _is.Read<UserInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
        }


    } // class GetYxtCourseFeeListReq
}
