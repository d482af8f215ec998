/*
 * Holds only a return code and a message, written and read under tags 0 and 1. Unlike the query
 * response, no account info comes with it, so the tags start at 0 with the code.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserMediaAccountUptRsp : ProtocolStruct
	{

		public UserMediaAccountUptRsp()
		{
		}
		/// <summary>
		/// Starts at 0 and the message at String.Empty, so a fresh instance carries those values.
		/// </summary>
		private int iRetCode_= 0; // 返回码
		public int iRetCode
		{
			get{ return iRetCode_; }
			set{ iRetCode_ = value; }
		}
		
		private string sRetMsg_= String.Empty; // 返回消息
		public string sRetMsg
		{
			get{ return sRetMsg_; }
			set{ sRetMsg_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iRetCode, 0);
			_os.Write(this.sRetMsg, 1);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iRetCode = _is.Read(this.iRetCode, 0, false);
			this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iRetCode, "iRetCode");
			_ds.Display(this.sRetMsg, "sRetMsg");
		}
	}
}
