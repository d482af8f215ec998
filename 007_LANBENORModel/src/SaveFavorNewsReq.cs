/*
 * Request to change a user's saved favorites: it carries user info, a numeric account id, an
 * account ticket and a list of FavorAction changes. WriteTo writes them at tags 0, 2, 3 and 4,
 * leaving tag 1 unused, ReadFrom reads the same tags, and Display prints all four.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;



namespace LANBENOR.Model
{
	/// <summary>
	///SaveFavorNewsReq
	/// </summary>
	public sealed class SaveFavorNewsReq : ProtocolStruct
	{

		public SaveFavorNewsReq()
		{
		}
		
		/// <summary>
		///uuid 用户ID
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
		///用户ID
		/// </summary>
		long _iAccountId;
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
		///更改项
		/// </summary>
		List<FavorAction> _vFavorAction;
		/// <summary>
		/// The action list starts null, like the nested structs.
		/// </summary>
		public List<FavorAction> vFavorAction
		{
			get
			{
		 		return _vFavorAction;
			}
			set
			{
				_vFavorAction=value;
			}
		}

#region IProtocol 成员
        public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es=new ProtocolEncodeStream(es);
			_es.Write(this.stUserInfo,0);
			// The account id is a long but goes through WriteUInt32 and ReadUInt32 at tag 2 rather
			// than the generic Write and Read, so both sides must use the same pair.
			_es.WriteUInt32(this.iAccountId,2);
			_es.Write(this.stAccountTicket,3);
			_es.Write(this.vFavorAction,4);
		}

		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo=_is.Read<UserInfo>(0,false);
			iAccountId=_is.ReadUInt32(iAccountId,2,false);
			stAccountTicket=_is.Read<AccountTicket>(3,false);
			vFavorAction=_is.Read(vFavorAction,4,false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds=new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stUserInfo,"stUserInfo");
			_ds.Display(this.iAccountId,"iAccountId");
			_ds.Display(this.stAccountTicket,"stAccountTicket");
			_ds.Display(this.vFavorAction,"vFavorAction");
		}

#endregion
	}

}
