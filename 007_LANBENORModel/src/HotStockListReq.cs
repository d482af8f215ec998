/*
 * Wraps the requesting user's UserInfo as the only field of the hot-stock list request, at tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class HotStockListReq : ProtocolStruct
    {
        /// <summary>
        /// 请求用户信息
        /// </summary>
        private UserInfo _stUserInfo;
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }
        #region 序列化方法
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_stUserInfo, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike most fields in these classes, this nested struct is read with the generic
            // Read<UserInfo> form and no current value. The result replaces whatever stUserInfo
            // held before.
            stUserInfo = _is.Read<UserInfo>(0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_stUserInfo, "stUserInfo");
        }
        #endregion
    }
}
