/*
 * Asks for a list of live rooms with filter, sort and cursor settings. User info and ticket come
 * first, then filter type, sort type, direction and start id, under tags 0 to 5. WriteTo and
 * ReadFrom both walk the fields in that order, and Display prints them for logging. A tag changed
 * on one side only makes a round trip put values in the wrong fields.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetLiveRoomListReq : ProtocolStruct
	{
		private UserInfo _stUserInfo = null;  
		private AccountTicket _stAccountTicket = null;  
		/// <summary>
		/// Filter type and sort type are plain ints that default to 0, and any value set is written
		/// unchanged.
		/// </summary>
		private int _iFilterType = 0;  
		private int _iSortType = 0;  
		/// <summary>
		/// Direction and start id also appear in GetLiveRecordListReq, where they use tags 3 and 4.
		/// Here they use tags 4 and 5.
		/// </summary>
		private int _iDirection = 0;  
		private string _sStartId = "";  

		public GetLiveRoomListReq()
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
		
		public int iFilterType
		{
			get { return _iFilterType; }
			set { this._iFilterType = value; }
		}
		
		public int iSortType
		{
			get { return _iSortType; }
			set { this._iSortType = value; }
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
			_os_.Write(this._iFilterType, 2);
			_os_.Write(this._iSortType, 3);
			_os_.Write(this._iDirection, 4);
			_os_.Write(this._sStartId, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this._stUserInfo = _is.Read<UserInfo>(0, false);
			this._stAccountTicket = _is.Read<AccountTicket>(1, false);
			this._iFilterType = _is.Read(this._iFilterType , 2, false);
			this._iSortType = _is.Read(this._iSortType , 3, false);
			this._iDirection = _is.Read(this._iDirection , 4, false);
			this._sStartId = _is.Read(this._sStartId , 5, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display(this._stUserInfo, l.ej(1628065617));
			_ds_.Display(this._stAccountTicket, l.ej(1628065329));
			_ds_.Display(this._iFilterType, l.ej(1628060061));
			_ds_.Display(this._iSortType, l.ej(1628072648));
			_ds_.Display(this._iDirection, l.ej(1628060986));
			_ds_.Display(this._sStartId, l.ej(1628062303));
		}

	}

}
