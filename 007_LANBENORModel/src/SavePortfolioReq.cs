/*
 * Request to save a portfolio, carrying user info, a ProSecInfoList of portfolio securities, a
 * numeric account id, an account ticket, a string business id, a list of form id strings and an
 * app id. WriteTo writes the seven properties at tags 0 to 6 in declaration order, ReadFrom reads
 * them back from the same tags, and Display prints them in that order.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///SavePortfolioReq
	/// </summary>
	public sealed class SavePortfolioReq : ProtocolStruct
	{

		public SavePortfolioReq()
		{
		}
		
		/// <summary>
		///用户信息
		/// </summary>
		UserInfo _stUserInfo;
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
		///组合证券信息
		/// </summary>
		ProSecInfoList _stProSecInfoList;
		public ProSecInfoList stProSecInfoList
		{
			get
			{
		 		return _stProSecInfoList;
			}
			set
			{
				_stProSecInfoList=value;
			}
		}
		/// <summary>
		///用户ID
		/// </summary>
		long _iAccountId;
		/// <summary>
		/// Two account identifiers sit side by side: this long at tag 2 and the string sAccountID
		/// at tag 4, and neither is derived from the other.
		/// </summary>
		public long iAccountId
		{
			get
			{
		 		return _iAccountId;
			}
			set
			{
				_iAccountId=value;
			}
		}
		/// <summary>
		///账户票据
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
		///业务ID
		/// </summary>
		string _sAccountID = string.Empty;
		public string sAccountID
		{
			get
			{
		 		return _sAccountID;
			}
			set
			{
				_sAccountID=value;
			}
		}
		/// <summary>
		///DT_TRADEFORMID=20160530161650120002_59
		/// </summary>
		List<string> _vFormID;
		/// <summary>
		/// The form id list starts null, while the string fields start empty.
		/// </summary>
		public List<string> vFormID
		{
			get
			{
		 		return _vFormID;
			}
			set
			{
				_vFormID=value;
			}
		}
		/// <summary>
		///app编号
		/// </summary>
		string _sAppId = string.Empty;
		public string sAppId
		{
			get
			{
		 		return _sAppId;
			}
			set
			{
				_sAppId=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.stUserInfo,0);
			_es.Write(this.stProSecInfoList,1);
			// As in SaveFavorNewsReq, the long account id is encoded with WriteUInt32 and decoded
			// with ReadUInt32 at the same tag.
			_es.WriteUInt32(this.iAccountId,2);
			_es.Write(this.stAccountTicket,3);
			_es.Write(this.sAccountID,4);
			_es.Write(this.vFormID,5);
			_es.Write(this.sAppId,6);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo=_is.Read<UserInfo>(0,false);
			// The nested structs at tags 0, 1 and 3 are rebuilt through Read<T>; lists and strings
			// pass their current value.
			stProSecInfoList=_is.Read<ProSecInfoList>(1,false);
			iAccountId=_is.ReadUInt32(iAccountId,2,false);
			stAccountTicket=_is.Read<AccountTicket>(3,false);
			sAccountID=_is.Read(sAccountID,4,false);
			vFormID=_is.Read(vFormID,5,false);
			sAppId=_is.Read(sAppId,6,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stUserInfo,"stUserInfo");
			_ds.Display(this.stProSecInfoList,"stProSecInfoList");
			_ds.Display(this.iAccountId,"iAccountId");
			_ds.Display(this.stAccountTicket,"stAccountTicket");
			_ds.Display(this.sAccountID,"sAccountID");
			_ds.Display(this.vFormID,"vFormID");
			_ds.Display(this.sAppId,"sAppId");
		}

#endregion
	}

}
