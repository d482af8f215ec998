/*
 * Describes a client user for the protocol stream: GUID, UA string, device ID, push tokens,
 * package name, account, tag, membership and a token status flag. WriteTo emits ten fields under
 * tags 0 to 9, and ReadFrom reads them back under the same tags in the same order. A new field
 * therefore needs a new tag on both sides and a matching Display line. UserInfoCache and
 * UserLoginInfo both embed this struct as their tag 0 field.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserInfo : ProtocolStruct
	{

		public UserInfo()
		{
		}
		/// <summary>
		/// Has no initializer, so it is null until set or read; the same holds for mpDeviceTokens.
		/// </summary>
		private byte[] vGUID_; // 用户唯一id
		public byte[] vGUID
		{
			get{ return vGUID_; }
			set{ vGUID_ = value; }
		}
		
		private string sDUA_= string.Empty; // 客户端UA
		public string sDUA
		{
			get{ return sDUA_; }
			set{ sDUA_ = value; }
		}
		
		private string sIMEI_= string.Empty; // 设备imei
		public string sIMEI
		{
			get{ return sIMEI_; }
			set{ sIMEI_ = value; }
		}
		
		private string sDeviceTokens_= string.Empty; // 客户端的反馈，用于post device token
		public string sDeviceTokens
		{
			get{ return sDeviceTokens_; }
			set{ sDeviceTokens_ = value; }
		}
		
		private string sPackageName_= string.Empty; // APP包名
		public string sPackageName
		{
			get{ return sPackageName_; }
			set{ sPackageName_ = value; }
		}
		
		private long iAccountId_= 0; // 用户的id
		public long iAccountId
		{
			get{ return iAccountId_; }
			set{ iAccountId_ = value; }
		}
		
		private Dictionary<int, string> mpDeviceTokens_; // 客户端的反馈，用于post device token
		public Dictionary<int, string> mpDeviceTokens
		{
			get{ return mpDeviceTokens_; }
			set{ mpDeviceTokens_ = value; }
		}
		
		private string sTag_= string.Empty; // 标签
		public string sTag
		{
			get{ return sTag_; }
			set{ sTag_ = value; }
		}
		
		private int iMember_= 0; // 是否会员:0非会员,1会员
		public int iMember
		{
			get{ return iMember_; }
			set{ iMember_ = value; }
		}
		
		/// <summary>
		/// Defaults to true, so an instance that has not been read or set reports the success
		/// state.
		/// </summary>
		private bool bHWTokenStatus_= true; // 默认设置为成功状态
		public bool bHWTokenStatus
		{
			get{ return bHWTokenStatus_; }
			set{ bHWTokenStatus_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.vGUID, 0);
			_os.Write(this.sDUA, 1);
			_os.Write(this.sIMEI, 2);
			_os.Write(this.sDeviceTokens, 3);
			_os.Write(this.sPackageName, 4);
			// The long account ID goes through WriteUInt32 here and ReadUInt32 in ReadFrom; keep
			// the two calls paired for tag 5.
			_os.WriteUInt32(this.iAccountId, 5);
			_os.Write(this.mpDeviceTokens, 6);
			_os.Write(this.sTag, 7);
			_os.Write(this.iMember, 8);
			_os.Write(this.bHWTokenStatus, 9);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Only tags 0 and 1 are read with true as the last argument; every other field here
			// passes false.
			this.vGUID = _is.Read(this.vGUID, 0, true);
			this.sDUA = _is.Read(this.sDUA, 1, true);
			this.sIMEI = _is.Read(this.sIMEI, 2, false);
			this.sDeviceTokens = _is.Read(this.sDeviceTokens, 3, false);
			this.sPackageName = _is.Read(this.sPackageName, 4, false);
			this.iAccountId = _is.ReadUInt32(this.iAccountId, 5, false);
			this.mpDeviceTokens = _is.Read<int, string>(this.mpDeviceTokens, 6, false);
			this.sTag = _is.Read(this.sTag, 7, false);
			this.iMember = _is.Read(this.iMember, 8, false);
			// Goes through the object overload and casts the result back, so that call must hand
			// back a boxed bool; any other result makes the cast throw.
			this.bHWTokenStatus = (bool)_is.Read((object)this.bHWTokenStatus, 9, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vGUID, "vGUID");
			_ds.Display(this.sDUA, "sDUA");
			_ds.Display(this.sIMEI, "sIMEI");
			_ds.Display(this.sDeviceTokens, "sDeviceTokens");
			_ds.Display(this.sPackageName, "sPackageName");
			_ds.Display(this.iAccountId, "iAccountId");
			_ds.Display(this.mpDeviceTokens, "mpDeviceTokens");
			_ds.Display(this.sTag, "sTag");
			_ds.Display(this.iMember, "iMember");
			_ds.Display(this.bHWTokenStatus, "bHWTokenStatus");
		}
	}
}
