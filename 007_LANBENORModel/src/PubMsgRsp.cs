/*
 * Carries a single room ID string back as a publish reply, written and read under tag 0 and shown
 * under the label sRoomId.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PubMsgRsp : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PubMsgRsp()
		{
		}



		#region key or data define

		//房间ID
		private string _RoomId = string.Empty;
		/// <summary>
		/// Starts as string.Empty, which is what ReadFrom passes in along with tag 0 on a new
		/// instance.
		/// </summary>
		public string sRoomId
		{
			get { return _RoomId; }
			set { _RoomId = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_RoomId, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_RoomId = _is.Read(this._RoomId, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_RoomId, "sRoomId");
		}
		#endregion
	}
}
