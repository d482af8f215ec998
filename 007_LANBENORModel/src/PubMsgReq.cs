/*
 * Carries a request to publish a message to a room. It holds user and account structs, a room ID,
 * a message type, an expiry day string, a list of message IDs and a publish type. WriteTo writes
 * all seven under tags 0 to 6, and ReadFrom reads them back in that order. The two nested structs
 * are read with Read<T>, and vMsgId with Read<string> and the existing list. Display prints each
 * value under its property name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 发布消息接口
	/// </summary>
	public sealed class PubMsgReq : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PubMsgReq()
		{
		}



		#region key or data define

		//用户信息
		private UserInfo _UserInfo;
		/// <summary>
		/// No initializer, so this stays null until set or read; the same holds for stAccountTicket
		/// and vMsgId.
		/// </summary>
		public UserInfo stUserInfo
		{
			get { return _UserInfo; }
			set { _UserInfo = value; }
		}
		//账号信息
		private AccountTicket _AccountTicket;
		public AccountTicket stAccountTicket
		{
			get { return _AccountTicket; }
			set { _AccountTicket = value; }
		}
		//房间ID
		private string _RoomId = string.Empty;
		public string sRoomId
		{
			get { return _RoomId; }
			set { _RoomId = value; }
		}
		//消息类型  1视界功能TXT 2视界功能IMAGE 3视界功能SECLIST
		private int _MsgType;
		public int iMsgType
		{
			get { return _MsgType; }
			set { _MsgType = value; }
		}
		//powerpoint 存在的时间：YYYMMDD天 格式 （如：20160530为 按 2016年5月30号才消失）；具体每一条powerpoint的撤消时间需存在独立的json数据中
		private string _LiveDay = string.Empty;
		public string sLiveDay
		{
			get { return _LiveDay; }
			set { _LiveDay = value; }
		}
		//消息ID，如果是修改需要带上ID号
		private List<string> _MsgId;
		/// <summary>
		/// The constructor does not create this list, so callers must assign one before adding IDs
		/// through the property.
		/// </summary>
		public List<string> vMsgId
		{
			get { return _MsgId; }
			set { _MsgId = value; }
		}
		//发布类型 1:普通发布 2:置顶发布（不再接收） 3:定时发布
		private int _PubType;
		public int iPubType
		{
			get { return _PubType; }
			set { _PubType = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_UserInfo, 0);
			_os.Write(_AccountTicket, 1);
			_os.Write(_RoomId, 2);
			_os.Write(_MsgType, 3);
			_os.Write(_LiveDay, 4);
			_os.Write(_MsgId, 5);
			_os.Write(_PubType, 6);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Nested structs are read with the generic Read<T> and a tag only, unlike the scalar
			// fields, which also pass their current value.
			_UserInfo = _is.Read<UserInfo>(0, false);
			_AccountTicket = _is.Read<AccountTicket>(1, false);
			_RoomId = _is.Read(this._RoomId, 2, false);
			_MsgType = _is.Read(this._MsgType, 3, false);
			_LiveDay = _is.Read(this._LiveDay, 4, false);
			_MsgId = _is.Read<string>(this._MsgId, 5, false);
			_PubType = _is.Read(this._PubType, 6, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_UserInfo, "stUserInfo");
			_ds.Display(_AccountTicket, "stAccountTicket");
			_ds.Display(_RoomId, "sRoomId");
			_ds.Display(_MsgType, "iMsgType");
			_ds.Display(_LiveDay, "sLiveDay");
			_ds.Display(_MsgId, "vMsgId");
			_ds.Display(_PubType, "iPubType");
		}
		#endregion
	}
}
