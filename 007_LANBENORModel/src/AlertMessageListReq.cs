/*
 * Holds a paged request for the push-message list: the caller's identity (user info, account id
 * and account ticket) plus a start offset and a count. WriteTo emits the five fields under tags 0
 * to 4 and ReadFrom restores them from the same tags. Display prints each field at the given
 * nesting level. A tag changed in one method but not the other stops the value from surviving a
 * write-then-read round trip.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Core;
// 自动生成文件，请勿修改此文件!
#pragma warning disable 1591		

namespace LANBENOR.Model
{
	/// <summary>
	/// 查询消息推送列表请求包
	/// </summary>
	public sealed class AlertMessageListReq : ProtocolStruct
	{
		private UserInfo userInfo;
		private long accountId;
		private AccountTicket accountTicket;
		private long start;
		private long num;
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
		public long iAccountId
		{
			get
			{
				return accountId;
			}
			set
			{
				accountId = value;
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
		public long iStart
		{
			get
			{
				return start;
			}
			set
			{
				start = value;
			}
		}
		public long iNum
		{
			get
			{
				return num;
			}
			set
			{
				num = value;
			}
		}

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(stUserInfo, 0);
			// iAccountId, iStart and iNum are longs but go through WriteUInt32 and ReadUInt32. A
			// long can hold the whole unsigned 32-bit range, 0 to 4294967295, which an int cannot.
			_os.WriteUInt32(iAccountId, 1);
			_os.Write(stAccountTicket, 2);
			_os.WriteUInt32(iStart, 3);
			_os.WriteUInt32(iNum, 4);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Read<UserInfo> takes no current value, so the field is replaced by whatever object
			// the call returns.
			stUserInfo = _is.Read<UserInfo>(0, false);
			iAccountId = _is.ReadUInt32(iAccountId, 1, false);
			stAccountTicket = _is.Read<AccountTicket>(2, false);
			iStart = _is.ReadUInt32(iStart, 3, false);
			iNum = _is.ReadUInt32(iNum, 4, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, StringCipher.Decode(1628065617));
			_ds.Display(iAccountId, StringCipher.Decode(1628065485));
			_ds.Display<AccountTicket>(stAccountTicket, StringCipher.Decode(1628065329));
			_ds.Display(iStart, StringCipher.Decode(1628062682));
			_ds.Display(iNum, StringCipher.Decode(1628069287));
		}
        #endregion
	}
}
