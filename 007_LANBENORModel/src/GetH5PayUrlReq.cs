/*
 * Request message with a UserInfo, an AccountTicket, a string order id and three ints under tags 0
 * to 5. WriteTo, ReadFrom and Display handle the six fields in the same tag order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetH5PayUrlReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		UserInfo userInfo;
		/// <summary>
		/// Both struct fields start null until set or decoded.
		/// </summary>
		AccountTicket accountTicket;
		string dtPayOrderId = string.Empty;
		/// <summary>
		/// Two defaults are non-zero: iThirdPaySource starts at 1 and iPayType at -1, while iFrom
		/// starts at 0. A new request carries these values unless the caller overrides them.
		/// </summary>
		int thirdPaySource = 1;
		int payType = -1;
		int fromSource = 0;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetH5PayUrlReq()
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
	
		/// <summary>
		/// 订单Id
		/// </summary>
		public string sDtPayOrderId
		{
			get
			{
				return dtPayOrderId;
			}
			set
			{
				this.dtPayOrderId = value;
			}
		}
	
		public int iThirdPaySource
		{
			get
			{
				return thirdPaySource;
			}
			set
			{
				this.thirdPaySource = value;
			}
		}
	
		public int iPayType
		{
			get
			{
				return payType;
			}
			set
			{
				this.payType = value;
			}
		}
	
		/// <summary>
		/// 来源
		/// </summary>
		public int iFrom
		{
			get
			{
				return fromSource;
			}
			set
			{
				this.fromSource = value;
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
			enc_obj.Write(sDtPayOrderId, 2);
			enc_obj.Write(iThirdPaySource, 3);
			enc_obj.Write(iPayType, 4);
			enc_obj.Write(iFrom, 5);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.stAccountTicket = _is.Read<AccountTicket>(1, false);
			// This string read at tag 2 is the only one here given true as its last argument. The
			// reads before and after it pass false.
			this.sDtPayOrderId = _is.Read(this.sDtPayOrderId, 2, true);
			this.iThirdPaySource = _is.Read(this.iThirdPaySource, 3, false);
			// On a fresh object, Read is given -1 as the starting value, since that is iPayType's
			// default.
			this.iPayType = _is.Read(this.iPayType, 4, false);
			this.iFrom = _is.Read(this.iFrom, 5, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(this.stUserInfo,"stUserInfo");
			_ds.Display<AccountTicket>(this.stAccountTicket,"stAccountTicket");
			_ds.Display(this.sDtPayOrderId,"sDtPayOrderId");
			_ds.Display(this.iThirdPaySource,"iThirdPaySource");
			_ds.Display(this.iPayType,"iPayType");
			_ds.Display(this.iFrom,"iFrom");
		}
	}
}
