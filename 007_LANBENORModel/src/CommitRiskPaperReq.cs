/*
 * Gathers a risk-paper submission: account id, paper version and type, a list of answer items, a
 * user sign struct, user info, account ticket, product code and order id. WriteTo emits them under
 * tags 1 to 10 with 0 and 6 unused, ReadFrom reads the same tags, and Display prints every field
 * by name. Tags are identifiers rather than positions, so each field's tag must stay the same in
 * both methods even though the numbering has gaps.
 */
namespace LANBENOR.Model  
{
	using System.Collections.Generic;
	using LANBENOR.Core.Protocol;
	using System.Text;
	
	public sealed class CommitRiskPaperReq : ProtocolStruct
	{	
		public CommitRiskPaperReq(){}

		public int iAccountId
		{
			get
			{
				return this._iAccountId;
			}
			set
			{
				this._iAccountId = value;
			}
		}
		
		public string sPaperVersion
		{
			get
			{
				return this._sPaperVersion;
			}
			set
			{
				this._sPaperVersion = value;
			}
		}
		
		public int iPaperType
		{
			get
			{
				return this._iPaperType;
			}
			set
			{
				this._iPaperType = value;
			}
		}
		
		public List<RiskAssessAnsItem> vAnsItem
		{
			get
			{
				return this._vAnsItem;
			}
			set
			{
				this._vAnsItem = value;
			}
		}
		
		public RiskAssessSign stUserSign
		{
			get
			{
				return this._stUserSign;
			}
			set
			{
				this._stUserSign = value;
			}
		}
		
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
		
		public string sProdCode
		{
			get
			{
				return this._sProdCode;
			}
			set
			{
				this._sProdCode = value;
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
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _temp_1 = new ProtocolEncodeStream(es);
			_temp_1.Write(this.iAccountId, 1);
			_temp_1.Write(this.sPaperVersion, 2);
			_temp_1.Write(this.iPaperType, 3);
			// The list is handed to the stream whole under a single tag; vAnsItem stays null
			// unless a caller assigns it or ReadFrom fills it.
			_temp_1.Write(this.vAnsItem, 4);
			_temp_1.Write(this.stUserSign, 5);
			// Tag 6 is skipped here; any field that takes it must be written and read under 6 in
			// both methods.
			_temp_1.Write(this.stUserInfo, 7);
			_temp_1.Write(this.stAccountTicket, 8);
			_temp_1.Write(this.sProdCode, 9);
			_temp_1.Write(this.sOrderId, 10);
		}
				
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iAccountId = _is.Read(this.iAccountId,1,false);
			this.sPaperVersion = _is.Read(this.sPaperVersion,2,false);
			this.iPaperType = _is.Read(this.iPaperType,3,false);
			// The current field, possibly null, is passed, so the overload is picked by its
			// declared type List<RiskAssessAnsItem> rather than by its value.
			this.vAnsItem = _is.Read(this.vAnsItem, 4, false);
			this.stUserSign = _is.Read<RiskAssessSign>(5,false);
			this.stUserInfo = _is.Read<UserInfo>(7,false);
			this.stAccountTicket = _is.Read<AccountTicket>(8,false);
			this.sProdCode = _is.Read(this.sProdCode,9,false);
			this.sOrderId = _is.Read(this.sOrderId,10,false);
		}
				
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds1 = new ProtocolDisplayer(_os, _level);
			_ds1.Display(this.iAccountId,"iAccountId");
			_ds1.Display(this.sPaperVersion,"sPaperVersion");
			_ds1.Display(this.iPaperType,"iPaperType");
			_ds1.Display(this.vAnsItem,"vAnsItem");
			_ds1.Display(this.stUserSign,"stUserSign");
			_ds1.Display(this.stUserInfo,"stUserInfo");
			_ds1.Display(this.stAccountTicket,"stAccountTicket");
			_ds1.Display(this.sProdCode,"sProdCode");
			_ds1.Display(this.sOrderId,"sOrderId");
		}
		
		/// <summary>
		/// Only the strings start non-null; the list and the three nested structs start null.
		/// </summary>
		private int _iAccountId;
		private string _sPaperVersion = string.Empty;
		private int _iPaperType;
		private List<RiskAssessAnsItem> _vAnsItem = null;
		private RiskAssessSign _stUserSign = null;
		private UserInfo _stUserInfo = null;
		private AccountTicket _stAccountTicket = null;
		private string _sProdCode = string.Empty;
		private string _sOrderId = string.Empty;

	}

}
