/*
 * Carries a single int account id as a protocol record under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 区分双模
    /// </summary>
    public sealed class CurrentLimitStockReq : ProtocolStruct
    {
        /// <summary>
        /// An int, so ids above 2147483647 do not fit, unlike the long ids CouponUserList stores.
        /// </summary>
        private int _iAccountID;

        public int iAccountID
        {
            get { return _iAccountID; }
            set { _iAccountID = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_iAccountID, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads tag 0, the only field this record writes.
            _iAccountID = _is.Read(_iAccountID, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_iAccountID, "iAccountID");
        }
    }
}
