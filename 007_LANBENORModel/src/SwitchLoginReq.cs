/*
 * Describes an account-switch request for the protocol layer. It holds the previous account id
 * (tag 0), an AccountTicket for the next login (tag 1) and the next account id (tag 2). WriteTo
 * and ReadFrom keep that tag order. The ticket, being a nested struct, is read differently from
 * the ints.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 账户切换请求，一个客户端支持完成账户切换才用。
	/// </summary>
	public sealed class SwitchLoginReq : ProtocolStruct
	{
		public SwitchLoginReq()
		{
		}

		/// <summary>
		/// 前一个登陆账户id
		/// </summary>
		public int iFAccountID
		{
			get { return _iFAccountID; }
			set { _iFAccountID = value; }
		}
		private int _iFAccountID;

		/// <summary>
		/// 下一个要登陆的账户信息
		/// </summary>
		public AccountTicket stAccountTicket
		{
			get { return _stAccountTicket; }
			set { _stAccountTicket = value; }
		}
		/// <summary>
		/// No initializer, so the ticket is null until assigned or decoded.
		/// </summary>
		private AccountTicket _stAccountTicket;

		/// <summary>
		/// 下一个登陆账户id，不能为空
		/// </summary>
		public int iCAccountID
		{
			get { return _iCAccountID; }
			set { _iCAccountID = value; }
		}
		private int _iCAccountID;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _stream = new ProtocolEncodeStream(es);

			_stream.Write(iFAccountID, 0);
			_stream.Write(stAccountTicket, 1);
			_stream.Write(iCAccountID, 2);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iFAccountID = _is.Read(iFAccountID, 0, false);
			// The nested ticket is read with Read<AccountTicket>, which takes only the tag and the
			// flag. The int fields pass their current value instead.
			stAccountTicket = _is.Read<AccountTicket>(1, false);
			iCAccountID = _is.Read(iCAccountID, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(iFAccountID, "iFAccountID");
			disp.Display(stAccountTicket, "stAccountTicket");
			disp.Display(iCAccountID, "iCAccountID");
		}
	}
}
