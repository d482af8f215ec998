/*
 * Carries one UserMediaAccountInfo with a return code and a message, writing and reading them
 * under tags 0 to 2 in declaration order.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserMediaAccountQueryRsp : ProtocolStruct
	{

		public UserMediaAccountQueryRsp()
		{
		}
		/// <summary>
		/// Null until set or read, since it has no initializer; the code and message start as 0 and
		/// String.Empty.
		/// </summary>
		private UserMediaAccountInfo stUserMediaAccountInfo_; // 传入的账户ID的信息
		public UserMediaAccountInfo stUserMediaAccountInfo
		{
			get{ return stUserMediaAccountInfo_; }
			set{ stUserMediaAccountInfo_ = value; }
		}
		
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
			_os.Write(this.stUserMediaAccountInfo, 0);
			_os.Write(this.iRetCode, 1);
			_os.Write(this.sRetMsg, 2);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested info is read by type alone, with no current value passed, while the code
			// and message pass theirs.
			this.stUserMediaAccountInfo = _is.Read< UserMediaAccountInfo >(0, false);
			this.iRetCode = _is.Read(this.iRetCode, 1, false);
			this.sRetMsg = _is.Read(this.sRetMsg, 2, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stUserMediaAccountInfo, "stUserMediaAccountInfo");
			_ds.Display(this.iRetCode, "iRetCode");
			_ds.Display(this.sRetMsg, "sRetMsg");
		}
	}
}
