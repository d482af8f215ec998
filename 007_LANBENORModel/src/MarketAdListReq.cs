/*
 * Request body carrying one UserInfo struct under tag 0, which WriteTo encodes, ReadFrom decodes,
 * and Display prints under an l.ej label.
 */
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

//jce strcut: UserInfo
namespace LANBENOR.Model
{
    /// <summary>
    /// protocol::StructSNet_MarketAdListReq
    /// </summary>
    public sealed class MarketAdListReq : ProtocolStruct
    {
        /// <summary>
        /// UserInfo
        /// </summary>
        private UserInfo _stUserInfo;

        public MarketAdListReq()
        {
        }

        /// <summary>
        /// UserInfo
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // This uses the generic Read<UserInfo> form with no current value passed in, so the
            // decoder supplies the struct for tag 0 and it replaces any earlier stUserInfo.
            stUserInfo = _is.Read<UserInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The label key here is the same one MarketAlertReq uses for its stUserInfo.
            _ds.Display(stUserInfo, l.ej(1628065617));
        }
    }
}
