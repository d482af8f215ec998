/*
 * Request and response for placing or adding to an order from a forecast book. StockBookReq
 * bundles the user info, account ticket, book item and account id under tags 0 to 3. StockBookRsp
 * returns a numeric code and a message under tags 0 and 1, numbered independently of the request.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 点击预测本、下/加单请求
	/// </summary>
	public sealed class StockBookReq : ProtocolStruct
	{
		/// <summary>
		/// 构造
		/// </summary>
		public StockBookReq()
		{
		}
		
		/// <summary>
		/// 用户信息
		/// </summary>
		private UserInfo userInfo;
		/// <summary>
		/// 用户信息
		/// </summary>
		public UserInfo stUserInfo
		{
			get {return userInfo;}
			set {userInfo = value;}
		}
		/// <summary>
		/// 账号
		/// </summary>
		private AccountTicket accountTicket;
		/// <summary>
		/// 账号
		/// </summary>
		public AccountTicket stAccountTicket
		{
			get {return accountTicket;}
			set {accountTicket = value;}
		}
		/// <summary>
		/// 预测本信息
		/// </summary>
		private StockStrateBookItem bookInfo;
		/// <summary>
		/// 预测本信息
		/// </summary>
		public StockStrateBookItem stBookInfo
		{
			get {return bookInfo;}
			set {bookInfo = value;}
		}
		/// <summary>
		/// 账户ID
		/// </summary>
		private string accountId = string.Empty;
		/// <summary>
		/// 账户ID
		/// </summary>
		public string sAccountId {
			get { return accountId; }
			set { accountId = value; }
		}
		
		#region Override ProtocolStruct
		/// <summary>
		/// The user info, account ticket and book item have no initialiser, so they stay null until
		/// set or decoded; only the account id starts as string.Empty. The three nested structs are
		/// written first, then the account id.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __es = new ProtocolEncodeStream(es);
			__es.Write(stUserInfo, 0);
			__es.Write(stAccountTicket, 1);
			__es.Write(stBookInfo, 2);
			__es.Write(sAccountId, 3);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Nested structs are read with Read<T>(tag, false) without passing the current value,
			// so the previous object is replaced by whatever Read<T> returns. The string
			// sAccountId is passed its current value, like the fields in the other message types.
			stUserInfo = _is.Read<UserInfo>(0, false);
			stAccountTicket = _is.Read<AccountTicket>(1, false);
			stBookInfo = _is.Read<StockStrateBookItem>(2, false);
			sAccountId = _is.Read(sAccountId, 3, false);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(stAccountTicket, "stAccountTicket");
			_ds.Display(stBookInfo, "stBookInfo");
			_ds.Display(sAccountId, "sAccountId");
		}		
		#endregion
	}
	/// <summary>
	/// 下/加单响应
	/// </summary>
	public sealed class StockBookRsp : ProtocolStruct
	{
		/// <summary>
		/// 构造
		/// </summary>
		public StockBookRsp()
		{
		}
		
		/// <summary>
		/// 返回值:0累加成功 1独立新建成功 2参数错误 3计算七日价格失败 4证券未上架 5非会员 51未登陆
		/// </summary>
		private int retCode;
		/// <summary>
		/// 返回值:0累加成功 1独立新建成功 2参数错误 3计算七日价格失败 4证券未上架 5非会员 51未登陆
		/// </summary>
		public int iRetCode
		{
			get {return retCode;}
			set {retCode = value;}
		}
		/// <summary>
		/// 错误信息
		/// </summary>
		private string retMsg = string.Empty;
		/// <summary>
		/// 错误信息
		/// </summary>
		public string sRetMsg {
			get { return retMsg; }
			set { retMsg = value; }
		}
		
		#region Override ProtocolStruct
		/// <summary>
		/// The return code goes under tag 0 and the message under tag 1. ReadFrom and Display use
		/// the same order.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __es = new ProtocolEncodeStream(es);
			__es.Write(iRetCode, 0);
			__es.Write(sRetMsg, 1);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iRetCode = _is.Read(iRetCode, 0, false);
			sRetMsg = _is.Read(sRetMsg, 1, false);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iRetCode, "iRetCode");
			_ds.Display(sRetMsg, "sRetMsg");
		}		
		#endregion
	}
}
