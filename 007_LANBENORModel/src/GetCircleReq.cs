/*
 * Request with a UserInfo, an AccountTicket and sCircleId under tags 0, 1 and 2. ReadFrom restores
 * them from those tags, and Display prints all three.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Req) decode and encode
	/// </summary>
	public sealed class GetCircleReq : ProtocolStruct
	{
		private UserInfo _stUserInfo;
		/// <summary>
		/// Both struct fields are null until they are assigned or decoded, while the id starts as
		/// string.Empty.
		/// </summary>
		private AccountTicket _stAccountTicket;
		private string _sCircleId = string.Empty;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetCircleReq()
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

		public string sCircleId
		{
			get { return _sCircleId; }
			set { _sCircleId = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			// Written in tag order 0, 1, 2, which is the same order ReadFrom reads them.
			_es.Write(stUserInfo, (0));
			_es.Write(stAccountTicket, (1));
			_es.Write(sCircleId, (2));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			// Structs are read by type and tag only, while the id read also passes its current
			// value.
			stAccountTicket = _is.Read<AccountTicket>(1, false);
			sCircleId = _is.Read(sCircleId, (2), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display<UserInfo>(stUserInfo,"stUserInfo");
			_ds.Display<AccountTicket>(stAccountTicket,"stAccountTicket");
			_ds.Display(sCircleId,"sCircleId");
		}
	}
}
