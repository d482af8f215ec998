/*
 * Request message made of a UserInfo under tag 0 and an AccountTicket under tag 1. WriteTo,
 * ReadFrom and Display handle them in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetRecommendAdvisorReq : ProtocolStruct
	{
		private UserInfo userInfo;
		private AccountTicket accountTicket;
		public UserInfo stUserInfo
		{
			get
			{
				return userInfo;
			}
			set
			{
				userInfo = value;
			}
		}
		public AccountTicket stAccountTicket
		{
			get
			{
				return accountTicket;
			}
			set
			{
				accountTicket = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(stUserInfo, 0);
			protocolEncodeStream.Write(stAccountTicket, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// These reads take no current value; each returns the structure that replaces the
			// field, and the tags must stay 0 and 1 to match WriteTo.
			stUserInfo = _is.Read<UserInfo>(0, false);
			stAccountTicket = _is.Read<AccountTicket>(1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(stUserInfo, "stUserInfo");
			protocolDisplayer.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
		}
	}
}
