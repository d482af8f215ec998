/*
 * Request with a UserInfo, an AccountTicket and two ints, iType and iTime, carried under tags 0 to
 * 3. WriteTo and ReadFrom walk the fields in that tag order, and Display lists them under their
 * property names.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Req) decode and encode
	/// </summary>
	public sealed class GetBoxLiveReq : ProtocolStruct
	{
		/// <summary>
		/// Both struct fields start null, and the two ints start at 0.
		/// </summary>
		private UserInfo _stUserInfo;
		private AccountTicket _stAccountTicket;
		private int _iType;
		private int _iTime;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetBoxLiveReq()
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

		public int iType
		{
			get { return _iType; }
			set { _iType = value; }
		}

		public int iTime
		{
			get { return _iTime; }
			set { _iTime = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(stUserInfo, (0));
			_es.Write(stAccountTicket, (1));
			_es.Write(iType, (2));
			_es.Write(iTime, (3));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Structs are read by type and tag, while the int reads pass their current values with
			// tags 2 and 3.
			stUserInfo = _is.Read<UserInfo>(0, false);
			stAccountTicket = _is.Read<AccountTicket>(1, false);
			iType = _is.Read(iType, (2), false);
			iTime = _is.Read(iTime, (3), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			// Labels are string literals, so renaming a property does not change the name Display
			// prints.
			_ds.Display<UserInfo>(stUserInfo,"stUserInfo");
			_ds.Display<AccountTicket>(stAccountTicket,"stAccountTicket");
			_ds.Display(iType,"iType");
			_ds.Display(iTime,"iTime");
		}
	}
}
