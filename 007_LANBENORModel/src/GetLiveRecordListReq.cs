/*
 * Requests room records by cursor rather than by page number. Besides user info, ticket and room
 * id, it carries a direction integer and a start id string. WriteTo emits tags 0 to 4 in
 * declaration order, ReadFrom reads them back in that order, and Display prints the same five
 * fields for logging.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetLiveRecordListReq : ProtocolStruct
	{
		private UserInfo _stUserInfo = null;  
		private AccountTicket _stAccountTicket = null;  
		private string _sRoomId = "";  
		/// <summary>
		/// Direction is a plain int that defaults to 0, and this class writes whatever value is set
		/// without checking it.
		/// </summary>
		private int _iDirection = 0;  
		/// <summary>
		/// The start id defaults to an empty string and is written at tag 4 like any other string.
		/// </summary>
		private string _sStartId = "";  

		public GetLiveRecordListReq()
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
		
		public int iDirection
		{
			get { return _iDirection; }
			set { this._iDirection = value; }
		}
		
		public string sStartId
		{
			get { return _sStartId; }
			set { this._sStartId = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os_ = new ProtocolEncodeStream(es);
			_os_.Write(this._stUserInfo, 0);
			_os_.Write(this._stAccountTicket, 1);
			_os_.Write(this._sRoomId, 2);
			_os_.Write(this._iDirection, 3);
			_os_.Write(this._sStartId, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this._stUserInfo = _is.Read<UserInfo>(0, false);
			this._stAccountTicket = _is.Read<AccountTicket>(1, false);
			this._sRoomId = _is.Read(this._sRoomId , 2, false);
			this._iDirection = _is.Read(this._iDirection , 3, false);
			this._sStartId = _is.Read(this._sStartId , 4, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display(this._stUserInfo, l.ej(1628065617));
			_ds_.Display(this._stAccountTicket, l.ej(1628065329));
			_ds_.Display(this._sRoomId, l.ej(1628052029));
			_ds_.Display(this._iDirection, l.ej(1628060986));
			_ds_.Display(this._sStartId, l.ej(1628062303));
		}

	}

}
