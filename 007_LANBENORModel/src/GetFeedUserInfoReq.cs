/*
 * Request message with a UserInfo, an AccountTicket and a long account id under tags 0 to 2.
 * WriteTo and ReadFrom keep those tags paired, and Display prints the three fields in the same
 * order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetFeedUserInfoReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		UserInfo userInfo;
		AccountTicket accountTicket;
		/// <summary>
		/// Held as a long but encoded with WriteUInt32 and decoded with ReadUInt32 at tag 2. The
		/// other fields use the plain Write and Read overloads.
		/// </summary>
		long otherAccountId = 0;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetFeedUserInfoReq()
		{
		}
	
		public UserInfo stUserInfo
		{
			get
			{
				return userInfo;
			}
			set
			{
				this.userInfo = value;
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
				this.accountTicket = value;
			}
		}
	
		public long iOtherAccountId
		{
			get
			{
				return otherAccountId;
			}
			set
			{
				this.otherAccountId = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write(stUserInfo, 0);
			enc_obj.Write(stAccountTicket, 1);
			enc_obj.WriteUInt32(iOtherAccountId, 2);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.stAccountTicket = _is.Read<AccountTicket>(1, false);
			// The current id is passed into ReadUInt32, matching the UInt32 write at the same tag.
			this.iOtherAccountId = _is.ReadUInt32(this.iOtherAccountId, 2, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(this.stUserInfo,"stUserInfo");
			_ds.Display<AccountTicket>(this.stAccountTicket,"stAccountTicket");
			_ds.Display(this.iOtherAccountId,"iOtherAccountId");
		}
	}
}
