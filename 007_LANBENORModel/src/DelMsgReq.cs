/*
 * Carries user info, an account ticket, a room id, an int message type, a live-day string and a
 * list of message ids through the protocol stream. WriteTo emits these under tags 0 to 5, ReadFrom
 * restores each from the same tag, and Display prints them in order. The two structs and the list
 * start null, and within this class only ReadFrom assigns them.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 删除回放评论请求
	/// </summary>
	public sealed class DelMsgReq :  ProtocolStruct 
	{
		string sRoomId_ = string.Empty;
		int iMsgType_ = 0;
		string sLiveDay_ = string.Empty;

		public DelMsgReq()
		{
		}

		public UserInfo stUserInfo  { get;set;} = null;

		public AccountTicket stAccountTicket  { get;set;} = null;
		
		public string sRoomId
		{
			get { return sRoomId_;}
			set { sRoomId_ = value;} 
		}
		
		public int iMsgType
		{
			get { return iMsgType_;}
			set { iMsgType_ = value;} 
		}
		
		public string sLiveDay
		{
			get { return sLiveDay_;}
			set { sLiveDay_ = value;} 
		}

		/// <summary>
		/// Written and read as a list of strings under tag 5. ReadFrom passes the current list
		/// along with the tag and assigns the result back to this property.
		/// </summary>
		public List<string> vMsgId  { get;set;} = null;

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write((ProtocolStruct)stUserInfo, 0);
			__os.Write((ProtocolStruct)stAccountTicket, 1);
			__os.Write(sRoomId_, 2);
			__os.Write(iMsgType_, 3);
			__os.Write(sLiveDay_, 4);
			__os.Write<string>(vMsgId, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			stAccountTicket = _is.Read<AccountTicket>(1, false);
			sRoomId = _is.Read(sRoomId, 2, false);
			iMsgType = _is.Read(iMsgType, 3, false);
			sLiveDay = _is.Read(sLiveDay, 4, false);
			vMsgId = _is.Read<string>(vMsgId, 5, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
			ds.Display(sRoomId_, "sRoomId");
			ds.Display(iMsgType_, "iMsgType");
			ds.Display(sLiveDay_, "sLiveDay");
			ds.Display<string>(vMsgId, "vMsgId");

		}

	}
}
