/*
 * Response to a room list request: the page of rooms at tag 0, a total count at tag 1, a status
 * integer at tag 2 and one separate top room at tag 3. Encoding, decoding and display all visit
 * the fields in that order. Total comes before status here, which is the reverse of
 * GetLiveRecordListRsp.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class GetLiveRoomListRsp : ProtocolStruct
	{
		private List<LiveRoom> _vItem = null;  
		private int _iTotal = 0;  
		private int _iStatus = 0;  
		private LiveRoom _stTopLiveRoom = null;  

		public GetLiveRoomListRsp()
		{
		}

		public List<LiveRoom> vItem
		{
			get { return _vItem; }
			set { this._vItem = value; }
		}
		
		public int iTotal
		{
			get { return _iTotal; }
			set { this._iTotal = value; }
		}
		
		public int iStatus
		{
			get { return _iStatus; }
			set { this._iStatus = value; }
		}
		
		public LiveRoom stTopLiveRoom
		{
			get { return _stTopLiveRoom; }
			set { this._stTopLiveRoom = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os_ = new ProtocolEncodeStream(es);
			_os_.Write(this._vItem, 0);
			_os_.Write(this._iTotal, 1);
			_os_.Write(this._iStatus, 2);
			_os_.Write(this._stTopLiveRoom, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this._vItem = _is.Read<LiveRoom>(this._vItem, 0, false);
			this._iTotal = _is.Read(this._iTotal , 1, false);
			this._iStatus = _is.Read(this._iStatus , 2, false);
			// The top room is a single struct read at its own tag. It is not taken from vItem, and
			// it stays null if nothing supplies it.
			this._stTopLiveRoom = _is.Read<LiveRoom>(3, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display<LiveRoom>(this._vItem, l.ej(1628063200));
			_ds_.Display(this._iTotal, l.ej(1628072069));
			_ds_.Display(this._iStatus, l.ej(1628064659));
			_ds_.Display(this._stTopLiveRoom, l.ej(1628060043));
		}

	}

}
