/*
 * Response to a record list request: a list of live rooms at tag 0, a status integer at tag 1 and
 * a total count at tag 2. Status and total are in the reverse tag order from GetLiveRoomListRsp,
 * so tags cannot be copied from one class to the other.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class GetLiveRecordListRsp : ProtocolStruct
	{
		private List<LiveRoom> _vItem = null;  
		private int _iStatus = 0;  
		private int _iTotal = 0;  

		public GetLiveRecordListRsp()
		{
		}

		public List<LiveRoom> vItem
		{
			get { return _vItem; }
			set { this._vItem = value; }
		}
		
		public int iStatus
		{
			get { return _iStatus; }
			set { this._iStatus = value; }
		}

		public int iTotal
		{
			get { return _iTotal; }
			set { this._iTotal = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os_ = new ProtocolEncodeStream(es);
			_os_.Write(this._vItem, 0);
			_os_.Write(this._iStatus, 1);
			_os_.Write(this._iTotal, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The room list stays null unless it is read or assigned. iTotal is a separate field,
			// and nothing here derives it from the list's count.
			this._vItem = _is.Read<LiveRoom>(this._vItem, 0, false);
			this._iStatus = _is.Read(this._iStatus , 1, false);
			this._iTotal = _is.Read(this._iTotal , 2, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display<LiveRoom>(this._vItem, l.ej(1628063200));
			_ds_.Display(this._iStatus, l.ej(1628064659));
			_ds_.Display(this._iTotal, l.ej(1628072069));
		}

	}

}
