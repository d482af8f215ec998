/*
 * Carries an update for a media account: the account ID and user GUID, an AccountTicket, and the
 * new UserMediaAccountInfo, written and read under tags 0 to 3. Its first two fields and tags
 * match UserMediaAccountQueryReq, while tag 2 here is a ticket rather than an int type.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserMediaAccountUptReq : ProtocolStruct
	{

		public UserMediaAccountUptReq()
		{
		}
		private string sAccountId_= String.Empty; // 原始账户ID
		public string sAccountId
		{
			get{ return sAccountId_; }
			set{ sAccountId_ = value; }
		}
		
		/// <summary>
		/// vGUID, stAccountTicket and stUserMediaAccountInfo have no initializers and stay null
		/// until set or read.
		/// </summary>
		private byte[] vGUID_; // 用户唯一标识
		public byte[] vGUID
		{
			get{ return vGUID_; }
			set{ vGUID_ = value; }
		}
		
		private AccountTicket stAccountTicket_; // 用于验证是否是客户端用户上传数据
		public AccountTicket stAccountTicket
		{
			get{ return stAccountTicket_; }
			set{ stAccountTicket_ = value; }
		}
		
		private UserMediaAccountInfo stUserMediaAccountInfo_; // 传入的账户ID的最新信息
		public UserMediaAccountInfo stUserMediaAccountInfo
		{
			get{ return stUserMediaAccountInfo_; }
			set{ stUserMediaAccountInfo_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sAccountId, 0);
			_os.Write(this.vGUID, 1);
			_os.Write(this.stAccountTicket, 2);
			_os.Write(this.stUserMediaAccountInfo, 3);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sAccountId = _is.Read(this.sAccountId, 0, false);
			this.vGUID = _is.Read(this.vGUID, 1, false);
			// Both nested structs are read by type alone at tags 2 and 3, while the string and
			// byte fields pass their current values.
			this.stAccountTicket = _is.Read< AccountTicket >(2, false);
			this.stUserMediaAccountInfo = _is.Read< UserMediaAccountInfo >(3, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sAccountId, "sAccountId");
			_ds.Display(this.vGUID, "vGUID");
			_ds.Display(this.stAccountTicket, "stAccountTicket");
			_ds.Display(this.stUserMediaAccountInfo, "stUserMediaAccountInfo");
		}
	}
}
