/*
 * Carries a four-field request, user info and account ticket structs plus two integers, and moves
 * it to and from the protocol stream under field tags 0 to 3. WriteTo and ReadFrom must give each
 * field the same tag, or a round trip puts values in the wrong fields. Display prints the same
 * four fields in the same order for logging. Its field layout and tags are identical to
 * GetLiveReq.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetLiveExReq : ProtocolStruct
	{
		private UserInfo _stUserInfo = null;  
		private int _iType = 0;  
		private AccountTicket _stAccountTicket = null;  
		private int _iTime = 0;  

		public GetLiveExReq()
		{
		}

		public UserInfo stUserInfo
		{
			get { return _stUserInfo; }
			set { this._stUserInfo = value; }
		}
		
		public int iType
		{
			get { return _iType; }
			set { this._iType = value; }
		}
		
		public AccountTicket stAccountTicket
		{
			get { return _stAccountTicket; }
			set { this._stAccountTicket = value; }
		}

		public int iTime
		{
			get { return _iTime; }
			set { this._iTime = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os_ = new ProtocolEncodeStream(es);
			_os_.Write(this._stUserInfo, 0);
			_os_.Write(this._iType, 1);
			_os_.Write(this._stAccountTicket, 2);
			_os_.Write(this._iTime, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this._stUserInfo = _is.Read<UserInfo>(0, false);
			// Integer fields hand their current value to Read along with the tag, so a fresh
			// instance passes 0 here. The struct fields at tags 0 and 2 use the overload that
			// takes only the tag and the flag.
			this._iType = _is.Read(this._iType , 1, false);
			this._stAccountTicket = _is.Read<AccountTicket>(2, false);
			this._iTime = _is.Read(this._iTime , 3, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display(this._stUserInfo, l.ej(1628065617));
			_ds_.Display(this._iType, l.ej(1628063021));
			_ds_.Display(this._stAccountTicket, l.ej(1628065329));
			_ds_.Display(this._iTime, l.ej(1628066483));
		}

	}

}
