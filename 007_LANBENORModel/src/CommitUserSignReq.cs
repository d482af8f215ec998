/*
 * Groups user info, account ticket, an order id and a sign string under tags 0 to 3 of the
 * protocol streams; ReadFrom mirrors the tags of WriteTo and Display prints the fields by name.
 */
namespace LANBENOR.Model  
{
	using LANBENOR.Core.Protocol;
	using System.Text;
	
	public sealed class CommitUserSignReq : ProtocolStruct
	{	
		public CommitUserSignReq(){}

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
		
		public string sOrderId
		{
			get
			{
				return this._sOrderId;
			}
			set
			{
				this._sOrderId = value;
			}
		}
		
		public string sUserSignStr
		{
			get
			{
				return this._sUserSignStr;
			}
			set
			{
				this._sUserSignStr = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _temp_1 = new ProtocolEncodeStream(es);
			_temp_1.Write(this.stUserInfo, 0);
			_temp_1.Write(this.stAccountTicket, 1);
			_temp_1.Write(this.sOrderId, 2);
			_temp_1.Write(this.sUserSignStr, 3);
		}
				
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Nested structs come from the generic Read overload and replace any previous value;
			// the two strings are read with their current value selecting the overload.
			this.stUserInfo = _is.Read<UserInfo>(0,false);
			this.stAccountTicket = _is.Read<AccountTicket>(1,false);
			this.sOrderId = _is.Read(this.sOrderId,2,false);
			this.sUserSignStr = _is.Read(this.sUserSignStr,3,false);
		}
				
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds1 = new ProtocolDisplayer(_os, _level);
			_ds1.Display(this.stUserInfo,"stUserInfo");
			_ds1.Display(this.stAccountTicket,"stAccountTicket");
			_ds1.Display(this.sOrderId,"sOrderId");
			_ds1.Display(this.sUserSignStr,"sUserSignStr");
		}
		
		/// <summary>
		/// Both nested structs start null and both strings empty until set or read.
		/// </summary>
		private UserInfo _stUserInfo = null;
		private AccountTicket _stAccountTicket = null;
		private string _sOrderId = string.Empty;
		private string _sUserSignStr = string.Empty;

	}

}
