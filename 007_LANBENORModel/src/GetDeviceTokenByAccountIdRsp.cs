/*
 * Returns device tokens as a map from an integer key to a token string. The map is written, read
 * and displayed as one field under tag 0.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class GetDeviceTokenByAccountIdRsp : ProtocolStruct
    {
        /// <summary>
        /// Null on a new instance until it is assigned or read; as a Dictionary it holds at most
        /// one token per integer key.
        /// </summary>
        Dictionary<int, string> m_mpDeviceToken;

        public GetDeviceTokenByAccountIdRsp()
        {
        }

        /// <summary>
        /// 推送用
        /// </summary>
        public Dictionary<int, string> mpDeviceToken
        {
            get { return m_mpDeviceToken; }
            set { m_mpDeviceToken = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<int, string>(mpDeviceToken, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The key and value types given to Read must match those given to Write: int, then
            // string.
            mpDeviceToken = _is.Read<int, string>(mpDeviceToken, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int, string>(mpDeviceToken, "mpDeviceToken");
        }

    }
}
