/*
 * Request message with a UserInfo, an AccountTicket and a string id under tags 0, 1 and 2. The
 * same three tags appear in WriteTo and ReadFrom, and Display prints the fields in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetFeedReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		UserInfo userInfo;
		/// <summary>
		/// Both struct fields start null until set or decoded.
		/// </summary>
		AccountTicket accountTicket;
		/// <summary>
		/// Starts as string.Empty rather than null.
		/// </summary>
		string feedId = string.Empty;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetFeedReq()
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
	
		public string sFeedId
		{
			get
			{
				return feedId;
			}
			set
			{
				this.feedId = value;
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
			enc_obj.Write(sFeedId, 2);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.stAccountTicket = _is.Read<AccountTicket>(1, false);
			// Only the string read passes the current value in. The two struct reads ahead of it
			// go by type and tag only.
			this.sFeedId = _is.Read(this.sFeedId, 2, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(this.stUserInfo,"stUserInfo");
			_ds.Display<AccountTicket>(this.stAccountTicket,"stAccountTicket");
			_ds.Display(this.sFeedId,"sFeedId");
		}
	}
}
