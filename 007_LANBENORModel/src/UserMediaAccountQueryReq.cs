/*
 * Holds the account ID, user GUID and third-party account type used for a media account query, and
 * moves them through the protocol stream under tags 0 to 2.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserMediaAccountQueryReq : ProtocolStruct
	{

		public UserMediaAccountQueryReq()
		{
		}
		private string sAccountId_= String.Empty; // 原始账户ID
		public string sAccountId
		{
			get{ return sAccountId_; }
			set{ sAccountId_ = value; }
		}
		
		/// <summary>
		/// No initializer, so vGUID is null until set or read; the other two fields start as
		/// String.Empty and 0.
		/// </summary>
		private byte[] vGUID_; // 用户唯一标识
		public byte[] vGUID
		{
			get{ return vGUID_; }
			set{ vGUID_ = value; }
		}
		
		private int eSubIdType_= 0; // 第三方账号类型
		public int eSubIdType
		{
			get{ return eSubIdType_; }
			set{ eSubIdType_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sAccountId, 0);
			_os.Write(this.vGUID, 1);
			_os.Write(this.eSubIdType, 2);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sAccountId = _is.Read(this.sAccountId, 0, false);
			// Unlike UserInfo, the GUID here is read with false as the last argument.
			this.vGUID = _is.Read(this.vGUID, 1, false);
			this.eSubIdType = _is.Read(this.eSubIdType, 2, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sAccountId, "sAccountId");
			_ds.Display(this.vGUID, "vGUID");
			_ds.Display(this.eSubIdType, "eSubIdType");
		}
	}
}
