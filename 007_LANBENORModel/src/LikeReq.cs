/*
 * Sends a like or unlike from a user on a feed item of a given type, together with the user's info
 * and account ticket. Five fields go under tags 0 to 4. ReadFrom decodes the two nested structs
 * with the tag-only generic Read and the rest by passing in current values, and Display prints all
 * five in order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///点赞
	/// </summary>
	public sealed class LikeReq : ProtocolStruct
	{
		/// <summary>
		/// Both nested structs have no initializer and stay null until they are set or decoded.
		/// </summary>
		private UserInfo stUserInfo_;
		private AccountTicket stAccountTicket_;
		private string sFeedId_ = string.Empty;
		/// <summary>
		/// isAdd defaults to true (a like) and eFeedType defaults to 1, the type numbered 1 in that
		/// property's comment. A request with nothing set therefore likes an item of that type.
		/// </summary>
		private bool isAdd_ = true;
		private int eFeedType_ = 1;
		
		public LikeReq()
		{
		}
		
		/// <summary>
		    ///用户信息/// </summary>
		public UserInfo stUserInfo
		{
			get
			{
				return stUserInfo_;
			}
			
			set
			{
				this.stUserInfo_ = value;
			}
		}
		/// <summary>
		    ///票据/// </summary>
		public AccountTicket stAccountTicket
		{
			get
			{
				return stAccountTicket_;
			}
			
			set
			{
				this.stAccountTicket_ = value;
			}
		}
		/// <summary>
		    ///入参主键ID/// </summary>
		public string sFeedId
		{
			get
			{
				return sFeedId_;
			}
			
			set
			{
				this.sFeedId_ = value;
			}
		}
		/// <summary>
		    ///true为点赞,false为取消点赞/// </summary>
		public bool isAdd
		{
			get
			{
				return isAdd_;
			}
			
			set
			{
				this.isAdd_ = value;
			}
		}
		/// <summary>
		    ///入参类型，0：股票评论；1：选股；2：交易策略；3：情绪面 </summary>
		public int eFeedType
		{
			get
			{
				return eFeedType_;
			}
			
			set
			{
				this.eFeedType_ = value;
			}
		}
		
		/// <summary>
		/// Tag order mirrors ReadFrom, and a mismatch would put a value into the wrong field.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.stUserInfo, 0);
			_os.Write(this.stAccountTicket, 1);
			_os.Write(this.sFeedId, 2);
			_os.Write(this.isAdd, 3);
			_os.Write(this.eFeedType, 4);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// New UserInfo and AccountTicket objects replace any previous ones.
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.stAccountTicket = _is.Read<AccountTicket>(1, false);
			this.sFeedId = _is.Read(this.sFeedId, 2, false);
			this.isAdd = _is.Read(this.isAdd, 3, false);
			this.eFeedType = _is.Read(this.eFeedType, 4, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stUserInfo, l.ej(1628065617));
			_ds.Display(this.stAccountTicket, l.ej(1628065329));
			_ds.Display(this.sFeedId, l.ej(1628069506));
			_ds.Display(this.isAdd, l.ej(1628074893));
			_ds.Display(this.eFeedType, l.ej(1628069217));
		}
	}
}
