/*
 * Groups a user info, an invite pass string and an account ticket under tags 0, 1 and 2 of the
 * protocol streams. The ticket takes tag 2 here, not tag 1 as in the other requests in this
 * namespace that carry one, so the tag must be taken from this class alone.
 */
namespace LANBENOR.Model  
{
	using LANBENOR.Core.Protocol;
	using System.Text;
	
	public sealed class CommitInvitePassReq : ProtocolStruct
	{	
		public CommitInvitePassReq(){}

		public UserInfo stUserInfo
		{
			get
			{
				return this._stUserInfo;
			}
			set
			{
				this._stUserInfo = value;
			}
		}
		
		public string sInvitePass
		{
			get
			{
				return this._sInvitePass;
			}
			set
			{
				this._sInvitePass = value;
			}
		}
		
		public AccountTicket stAccountTicket
		{
			get
			{
				return this._stAccountTicket;
			}
			set
			{
				this._stAccountTicket = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _temp_1 = new ProtocolEncodeStream(es);
			_temp_1.Write(this.stUserInfo, 0);
			_temp_1.Write(this.sInvitePass, 1);
			_temp_1.Write(this.stAccountTicket, 2);
		}
				
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Nested structs use the generic Read overload and replace the previous values; the
			// pass string is read with its current value choosing the overload.
			this.stUserInfo = _is.Read<UserInfo>(0,false);
			this.sInvitePass = _is.Read(this.sInvitePass,1,false);
			this.stAccountTicket = _is.Read<AccountTicket>(2,false);
		}
				
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds1 = new ProtocolDisplayer(_os, _level);
			_ds1.Display(this.stUserInfo,"stUserInfo");
			_ds1.Display(this.sInvitePass,"sInvitePass");
			_ds1.Display(this.stAccountTicket,"stAccountTicket");
		}
		
		private UserInfo _stUserInfo = null;
		private string _sInvitePass = string.Empty;
		private AccountTicket _stAccountTicket = null;

	}

}
