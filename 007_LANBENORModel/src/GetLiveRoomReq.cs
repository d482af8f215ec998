/*
 * Requests one live room: user info, account ticket, a room id string and a day string, under tags
 * 0 to 3. WriteTo and ReadFrom must keep the same tag for each field, and Display prints the four
 * fields in the same order. Both strings default to empty rather than null.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetLiveRoomReq : ProtocolStruct
	{
		private UserInfo _stUserInfo = null;  
		private AccountTicket _stAccountTicket = null;  
		private string _sRoomId = "";  
		/// <summary>
		/// The day is held as a string with an empty default, and this class enforces no format on
		/// it.
		/// </summary>
		private string _sLiveDay = "";  

		public GetLiveRoomReq()
		{
		}

		public UserInfo stUserInfo
		{
			get { return _stUserInfo; }
			set { this._stUserInfo = value; }
		}
		
		public AccountTicket stAccountTicket
		{
			get { return _stAccountTicket; }
			set { this._stAccountTicket = value; }
		}
		
		public string sRoomId
		{
			get { return _sRoomId; }
			set { this._sRoomId = value; }
		}
		
		public string sLiveDay
		{
			get { return _sLiveDay; }
			set { this._sLiveDay = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os_ = new ProtocolEncodeStream(es);
			_os_.Write(this._stUserInfo, 0);
			_os_.Write(this._stAccountTicket, 1);
			_os_.Write(this._sRoomId, 2);
			_os_.Write(this._sLiveDay, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this._stUserInfo = _is.Read<UserInfo>(0, false);
			this._stAccountTicket = _is.Read<AccountTicket>(1, false);
			this._sRoomId = _is.Read(this._sRoomId , 2, false);
			this._sLiveDay = _is.Read(this._sLiveDay , 3, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display(this._stUserInfo, l.ej(1628065617));
			_ds_.Display(this._stAccountTicket, l.ej(1628065329));
			_ds_.Display(this._sRoomId, l.ej(1628052029));
			_ds_.Display(this._sLiveDay, l.ej(1628052000));
		}

	}

}
