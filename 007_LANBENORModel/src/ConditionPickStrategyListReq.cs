/*
 * Request carrying a UserInfo under tag 0 and an AccountTicket under tag 1, the same two-struct
 * layout that ConcStockListReq uses. Both nested structs are decoded with the generic Read<T>(tag,
 * false) form without passing a current value. Both properties are null until set. WriteTo,
 * ReadFrom and Display keep the two fields in tag order, so the pairing of tag to field must stay
 * the same in all three.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 条件查询
    /// </summary>
    public sealed class ConditionPickStrategyListReq : ProtocolStruct
    {
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo stUserInfo { get; set; }
        /// <summary>
        /// 账户Ticket
        /// </summary>
        public AccountTicket stAccountTicket { get; set; }
			public override void WriteTo(ProtocolEncodeStream es)
			{
				ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
				_os.Write(this.stUserInfo, 0);
				_os.Write(this.stAccountTicket, 1);
			}

			public override void ReadFrom(ProtocolDecodeStream _is)
			{
				this.stUserInfo = _is.Read<UserInfo>(0, false);
				this.stAccountTicket = _is.Read<AccountTicket>(1, false);
			}

			public override void Display(StringBuilder _os, int _level)
			{
				ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
				_ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
				_ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");
			}
    }
}
