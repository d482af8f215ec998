/*
 * Request message of a UserInfo, an AccountTicket and a list of long account ids, under tags 0, 1
 * and 2. WriteTo and ReadFrom share that layout, and Display prints the fields in the same order.
 * Both nested structures are read without a current value, while the list read receives the
 * existing list.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetRelationBatchReq : ProtocolStruct
	{
		private UserInfo userInfo;
		private AccountTicket accountTicket;
		/// <summary>
		/// The id list has no initializer, so it is null until a caller sets it or ReadFrom fills
		/// it.
		/// </summary>
		private List<long> accountIds;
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
		public List<long> vAccountId
		{
			get
			{
				return accountIds;
			}
			set
			{
				accountIds = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(stUserInfo, 0);
			protocolEncodeStream.Write(stAccountTicket, 1);
			// The long type argument selects the list overload for 64-bit elements, matching
			// Read<long> on tag 2 in ReadFrom.
			protocolEncodeStream.Write<long>(vAccountId, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			stAccountTicket = _is.Read<AccountTicket>(1, false);
			vAccountId = _is.Read<long>(vAccountId, 2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(stUserInfo, "stUserInfo");
			protocolDisplayer.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
			protocolDisplayer.Display<long>(vAccountId, "vAccountId");
		}
	}
}
