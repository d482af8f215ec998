using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 账户切换响应，一个客户端支持完成账户切换才用。
	/// </summary>
	public sealed class SwitchLoginRsp : ProtocolStruct
	{
		/// <summary>
		/// The ticket defaults to null and the account id defaults to 0.
		/// </summary>
		public SwitchLoginRsp()
		{
		}

		/// <summary>
		/// 登陆凭证信息
		/// </summary>
		public AccountTicket stAccountTicket
		{
			get { return _stAccountTicket; }
			set { _stAccountTicket = value; }
		}
		private AccountTicket _stAccountTicket;

		/// <summary>
		/// 已经登陆账户id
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

			// The ticket goes under tag 0 and the id under tag 1, the reverse of where
			// SwitchLoginReq puts them, so the two structs cannot share a tag layout.
			_stream.Write(stAccountTicket, 0);
			_stream.Write(iCAccountID, 1);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The ticket is decoded as a fresh AccountTicket under tag 0.
			stAccountTicket = _is.Read<AccountTicket>(0, false);
			iCAccountID = _is.Read(iCAccountID, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(stAccountTicket, "stAccountTicket");
			disp.Display(iCAccountID, "iCAccountID");
		}
	}
}
