/*
 * Returns one live room at tag 0 and one top message at tag 1, both as nested structs that are
 * encoded, decoded and displayed in that order. Either may be null on an instance built locally.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetLiveRoomRsp : ProtocolStruct
	{
		private LiveRoom _stLiveRoom = null;  
		private LiveMsg _stTopMsg = null;  

		public GetLiveRoomRsp()
		{
		}

		public LiveRoom stLiveRoom
		{
			get { return _stLiveRoom; }
			set { this._stLiveRoom = value; }
		}
		
		public LiveMsg stTopMsg
		{
			get { return _stTopMsg; }
			set { this._stTopMsg = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os_ = new ProtocolEncodeStream(es);
			_os_.Write(this._stLiveRoom, 0);
			_os_.Write(this._stTopMsg, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this._stLiveRoom = _is.Read<LiveRoom>(0, false);
			this._stTopMsg = _is.Read<LiveMsg>(1, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display(this._stLiveRoom, l.ej(1628059767));
			_ds_.Display(this._stTopMsg, l.ej(1628059750));
		}

	}

}
