/*
 * Describes a paged request for the records of one room: user info, account ticket, a room id
 * string, a page size and a current page. The five fields are written under tags 0 to 4 in
 * declaration order, and ReadFrom reads them back under the same tags. Renumbering a tag on only
 * one side makes the two methods disagree. Display prints all five fields in the same order.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetLiveRecordListByPageReq : ProtocolStruct
	{
		private UserInfo _stUserInfo = null;  
		private AccountTicket _stAccountTicket = null;  
		private string _sRoomId = "";  
		/// <summary>
		/// Unless it is set, a request asks for 10 items per page.
		/// </summary>
		private int _iPageSize = 10;  
		/// <summary>
		/// The default page number is 1, not 0.
		/// </summary>
		private int _iCurrPage = 1;  

		public GetLiveRecordListByPageReq()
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
		
		public int iPageSize
		{
			get { return _iPageSize; }
			set { this._iPageSize = value; }
		}

		public int iCurrPage
		{
			get { return _iCurrPage; }
			set { this._iCurrPage = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os_ = new ProtocolEncodeStream(es);
			_os_.Write(this._stUserInfo, 0);
			_os_.Write(this._stAccountTicket, 1);
			_os_.Write(this._sRoomId, 2);
			_os_.Write(this._iPageSize, 3);
			_os_.Write(this._iCurrPage, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this._stUserInfo = _is.Read<UserInfo>(0, false);
			this._stAccountTicket = _is.Read<AccountTicket>(1, false);
			this._sRoomId = _is.Read(this._sRoomId , 2, false);
			// Because the current field value is handed to Read, a fresh instance passes 10 and 1
			// for the two paging fields rather than zero.
			this._iPageSize = _is.Read(this._iPageSize , 3, false);
			this._iCurrPage = _is.Read(this._iCurrPage , 4, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display(this._stUserInfo, l.ej(1628065617));
			_ds_.Display(this._stAccountTicket, l.ej(1628065329));
			_ds_.Display(this._sRoomId, l.ej(1628052029));
			_ds_.Display(this._iPageSize, l.ej(1628060721));
			_ds_.Display(this._iCurrPage, l.ej(1628060737));
		}

	}

}
