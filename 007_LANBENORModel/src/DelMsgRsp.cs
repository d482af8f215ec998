/*
 * Carries one room id string through the protocol stream: WriteTo emits it under tag 0, ReadFrom
 * sets the property from tag 0, and Display prints it under its name. The id starts as an empty
 * string.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 删除回放评论rsp
	/// </summary>
	public sealed class DelMsgRsp :  ProtocolStruct 
	{
		string sRoomId_ = string.Empty;

		public DelMsgRsp()
		{
		}

		public string sRoomId
		{
			get { return sRoomId_;}
			set { sRoomId_ = value;} 
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write(sRoomId_, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sRoomId = _is.Read(sRoomId, 0, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display(sRoomId_, "sRoomId");

		}

	}
}
