/*
 * Request to save an evaluation contract, bundling user info, an account ticket, an evaluation
 * type, an evaluation id string and a contract link string. WriteTo writes the five properties at
 * tags 0 to 4, ReadFrom reads them back from the same tags and rebuilds UserInfo and AccountTicket
 * through Read<T>, and Display prints them in the same order.
 */
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///SaveEvalContractReq
	/// </summary>
	public sealed class SaveEvalContractReq : ProtocolStruct
	{

		public SaveEvalContractReq()
		{
		}
		
		/// <summary>
		///用户信息
		/// </summary>
		UserInfo _stUserInfo;
		/// <summary>
		/// Both nested structs start null until they are set or decoded, while the three strings
		/// start empty.
		/// </summary>
		public UserInfo stUserInfo
		{
			get
			{
		 		return _stUserInfo;
			}
			set
			{
				_stUserInfo=value;
			}
		}
		/// <summary>
		///账户信息
		/// </summary>
		AccountTicket _stAccountTicket;
		public AccountTicket stAccountTicket
		{
			get
			{
		 		return _stAccountTicket;
			}
			set
			{
				_stAccountTicket=value;
			}
		}
		/// <summary>
		///评估类型，0次新股，1研究产品
		/// </summary>
		int _iEvalType;
		/// <summary>
		/// The type is a plain int, so values other than the two listed pass through encoding
		/// unchecked.
		/// </summary>
		public int iEvalType
		{
			get
			{
		 		return _iEvalType;
			}
			set
			{
				_iEvalType=value;
			}
		}
		/// <summary>
		///次新股标识
		/// </summary>
		string _sRiskEvalId = string.Empty;
		public string sRiskEvalId
		{
			get
			{
		 		return _sRiskEvalId;
			}
			set
			{
				_sRiskEvalId=value;
			}
		}
		/// <summary>
		///yyjg_url
		/// </summary>
		string _sContractUrl = string.Empty;
		public string sContractUrl
		{
			get
			{
		 		return _sContractUrl;
			}
			set
			{
				_sContractUrl=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.stUserInfo,0);
			_es.Write(this.stAccountTicket,1);
			_es.Write(this.iEvalType,2);
			_es.Write(this.sRiskEvalId,3);
			_es.Write(this.sContractUrl,4);
		}

		
		/// <summary>
		/// Every Read call here passes false as its last argument.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo=_is.Read<UserInfo>(0,false);
			stAccountTicket=_is.Read<AccountTicket>(1,false);
			iEvalType=_is.Read(iEvalType,2,false);
			sRiskEvalId=_is.Read(sRiskEvalId,3,false);
			sContractUrl=_is.Read(sContractUrl,4,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stUserInfo,"stUserInfo");
			_ds.Display(this.stAccountTicket,"stAccountTicket");
			_ds.Display(this.iEvalType,"iEvalType");
			_ds.Display(this.sRiskEvalId,"sRiskEvalId");
			_ds.Display(this.sContractUrl,"sContractUrl");
		}

#endregion
	}

}
