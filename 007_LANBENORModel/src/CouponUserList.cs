/*
 * Wraps a list of long account ids as one protocol field at tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 指定用户发送的推送的信息; 备注: 这里的推送的信息是指普通信息，通知类信息等。io返回的推送信息是没有这层限制的;
    /// </summary>
    public sealed class CouponUserList : ProtocolStruct
    {
        /// <summary>
        /// Uses long rather than int, unlike the int account id in CurrentLimitStockReq; the list
        /// is null until set or decoded.
        /// </summary>
        private System.Collections.Generic.List<long> _vAccountId;

        public System.Collections.Generic.List<long> vAccountId
        {
            get { return _vAccountId; }
            set { _vAccountId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_vAccountId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads tag 0 back into the list, matching WriteTo.
            _vAccountId = _is.Read(_vAccountId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_vAccountId, "vAccountId");
        }
    }
}
