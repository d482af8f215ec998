/*
 * Groups a user info, an account ticket, a code string and a code type, sent through the protocol
 * streams under tags 0 to 3. WriteTo and ReadFrom use the same tag for each field, and Display
 * prints them by name.
 */
namespace LANBENOR.Model  
{
	using LANBENOR.Core.Protocol;
	using System.Text;
	
	public sealed class CommitAccuPointCodeReq : ProtocolStruct
	{	
		public CommitAccuPointCodeReq(){}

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
		
		public string sCode
		{
			get
			{
				return this._sCode;
			}
			set
			{
				this._sCode = value;
			}
		}
		
		public int iCodeType
		{
			get
			{
				return this._iCodeType;
			}
			set
			{
				this._iCodeType = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _temp_1 = new ProtocolEncodeStream(es);
			_temp_1.Write(this.stUserInfo, 0);
			_temp_1.Write(this.stAccountTicket, 1);
			_temp_1.Write(this.sCode, 2);
			_temp_1.Write(this.iCodeType, 3);
		}
				
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The two nested structs come from the generic Read overload, which takes no current
			// value; the string and int reads pass their current value, whose type picks the
			// overload.
			this.stUserInfo = _is.Read<UserInfo>(0,false);
			this.stAccountTicket = _is.Read<AccountTicket>(1,false);
			this.sCode = _is.Read(this.sCode,2,false);
			this.iCodeType = _is.Read(this.iCodeType,3,false);
		}
				
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds1 = new ProtocolDisplayer(_os, _level);
			_ds1.Display(this.stUserInfo,"stUserInfo");
			_ds1.Display(this.stAccountTicket,"stAccountTicket");
			_ds1.Display(this.sCode,"sCode");
			_ds1.Display(this.iCodeType,"iCodeType");
		}
		
		/// <summary>
		/// The nested structs start null until set or read, and the code string starts empty.
		/// </summary>
		private UserInfo _stUserInfo = null;
		private AccountTicket _stAccountTicket = null;
		private string _sCode = string.Empty;
		private int _iCodeType;

	}

}
