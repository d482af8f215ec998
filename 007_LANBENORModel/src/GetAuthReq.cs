/*
 * Request made of a UserInfo, an AccountTicket and an int iEvalType, encoded under tags 0, 1 and
 * 2. ReadFrom fills the same three properties, and Display prints them.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Req) decode and encode
	/// </summary>
	public sealed class GetAuthReq : ProtocolStruct
	{
		private UserInfo _stUserInfo;
		private AccountTicket _stAccountTicket;
		/// <summary>
		/// Starts at -1 rather than 0, so a request sent without setting iEvalType writes -1 under
		/// tag 2.
		/// </summary>
		private int _iEvalType = -1;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetAuthReq()
		{
		}


		public UserInfo stUserInfo
		{
			get { return _stUserInfo; }
			set { _stUserInfo = value; }
		}

		public AccountTicket stAccountTicket
		{
			get { return _stAccountTicket; }
			set { _stAccountTicket = value; }
		}

		public int iEvalType
		{
			get { return _iEvalType; }
			set { _iEvalType = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(stUserInfo, (0));
			_es.Write(stAccountTicket, (1));
			_es.Write(iEvalType, (2));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			stAccountTicket = _is.Read<AccountTicket>(1, false);
			// The current value, -1 on a fresh instance, is passed into the read along with tag 2.
			iEvalType = _is.Read(iEvalType, (2), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display<UserInfo>(stUserInfo,"stUserInfo");
			_ds.Display<AccountTicket>(stAccountTicket,"stAccountTicket");
			_ds.Display(iEvalType,"iEvalType");
		}
	}
}
