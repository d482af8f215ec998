/*
 * Bundles an evaluation submission (user info, account ticket, evaluation type, a list of items,
 * subject type, evaluation version and a sign string) sent under tags 0 to 6. ReadFrom reads each
 * field under the tag WriteTo uses, and Display prints them by name in the same order.
 */
namespace LANBENOR.Model  
{
	using System.Collections.Generic;
	using LANBENOR.Core.Protocol;
	using System.Text;
	
	public sealed class CommitUserEvalReq : ProtocolStruct
	{	
		public CommitUserEvalReq(){}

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
		
		public int iEvalType
		{
			get
			{
				return this._iEvalType;
			}
			set
			{
				this._iEvalType = value;
			}
		}
		
		public List<UserEvalItem> vItem
		{
			get
			{
				return this._vItem;
			}
			set
			{
				this._vItem = value;
			}
		}
		
		public int iSubjectType
		{
			get
			{
				return this._iSubjectType;
			}
			set
			{
				this._iSubjectType = value;
			}
		}
		
		public string sEvalVersion
		{
			get
			{
				return this._sEvalVersion;
			}
			set
			{
				this._sEvalVersion = value;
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
			_temp_1.Write(this.iEvalType, 2);
			// The item list goes under one tag as a whole; it is null unless a caller assigns it
			// or ReadFrom fills it.
			_temp_1.Write(this.vItem, 3);
			_temp_1.Write(this.iSubjectType, 4);
			_temp_1.Write(this.sEvalVersion, 5);
			_temp_1.Write(this.sUserSignStr, 6);
		}
				
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.stUserInfo = _is.Read<UserInfo>(0,false);
			this.stAccountTicket = _is.Read<AccountTicket>(1,false);
			this.iEvalType = _is.Read(this.iEvalType,2,false);
			// Passing the current list, even when null, picks the overload by the declared type
			// List<UserEvalItem>.
			this.vItem = _is.Read(this.vItem, 3, false);
			this.iSubjectType = _is.Read(this.iSubjectType,4,false);
			this.sEvalVersion = _is.Read(this.sEvalVersion,5,false);
			this.sUserSignStr = _is.Read(this.sUserSignStr,6,false);
		}
				
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds1 = new ProtocolDisplayer(_os, _level);
			_ds1.Display(this.stUserInfo,"stUserInfo");
			_ds1.Display(this.stAccountTicket,"stAccountTicket");
			_ds1.Display(this.iEvalType,"iEvalType");
			_ds1.Display(this.vItem,"vItem");
			_ds1.Display(this.iSubjectType,"iSubjectType");
			_ds1.Display(this.sEvalVersion,"sEvalVersion");
			_ds1.Display(this.sUserSignStr,"sUserSignStr");
		}
		
		private UserInfo _stUserInfo = null;
		private AccountTicket _stAccountTicket = null;
		private int _iEvalType;
		private List<UserEvalItem> _vItem = null;
		/// <summary>
		/// Starts at -1 rather than 0, so an unset subject type is sent as -1.
		/// </summary>
		private int _iSubjectType = -1;
		/// <summary>
		/// Starts as a fixed non-empty version string, so a request that never sets sEvalVersion
		/// still sends that value under tag 5.
		/// </summary>
		private string _sEvalVersion = "v20170302";
		private string _sUserSignStr = string.Empty;

	}

}
