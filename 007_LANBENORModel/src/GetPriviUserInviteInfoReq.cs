/*
 * Request message made of three nested structures: a UserInfo, an AccountTicket and an
 * AddtionalInfo, under tags 0, 1 and 2. WriteTo emits them in tag order, ReadFrom rebuilds each
 * one from its own tag, and Display prints them under their property names.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetPriviUserInviteInfoReq : ProtocolStruct
	{
		private UserInfo userInfo;
		private AccountTicket accountTicket;
		private AddtionalInfo additionalInfo;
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
		public AddtionalInfo stAdd
		{
			get
			{
				return additionalInfo;
			}
			set
			{
				additionalInfo = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(stUserInfo, 0);
			protocolEncodeStream.Write(stAccountTicket, 1);
			protocolEncodeStream.Write(stAdd, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// These struct reads take only a tag and a flag, with no current value, so each call
			// returns the object that replaces the field; the tags must stay 0, 1 and 2 to match
			// WriteTo.
			stUserInfo = _is.Read<UserInfo>(0, false);
			stAccountTicket = _is.Read<AccountTicket>(1, false);
			stAdd = _is.Read<AddtionalInfo>(2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(stUserInfo, "stUserInfo");
			protocolDisplayer.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
			protocolDisplayer.Display<AddtionalInfo>(stAdd, "stAdd");
		}
	}
}
