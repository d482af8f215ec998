/*
 * Request built from a UserInfo, an AccountTicket and three strings, sVersion, sChannel and
 * sDevsType. They are encoded under tags 0 through 4 in declaration order, ReadFrom restores them
 * from the same tags, and Display prints them in that order.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Req) decode and encode
	/// </summary>
	public sealed class GetAppCommentInfoReq : ProtocolStruct
	{
		private UserInfo _stUserInfo;
		/// <summary>
		/// Like _stUserInfo, this stays null until it is set; the three strings below start as
		/// string.Empty instead.
		/// </summary>
		private AccountTicket _stAccountTicket;
		private string _sVersion = string.Empty;
		private string _sChannel = string.Empty;
		private string _sDevsType = string.Empty;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetAppCommentInfoReq()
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

		public string sVersion
		{
			get { return _sVersion; }
			set { _sVersion = value; }
		}

		public string sChannel
		{
			get { return _sChannel; }
			set { _sChannel = value; }
		}

		public string sDevsType
		{
			get { return _sDevsType; }
			set { _sDevsType = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			// Fields are written in ascending tag order, 0 to 4, which is the same order ReadFrom
			// reads them.
			_es.Write(stUserInfo, (0));
			_es.Write(stAccountTicket, (1));
			_es.Write(sVersion, (2));
			_es.Write(sChannel, (3));
			_es.Write(sDevsType, (4));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			// Each nested struct is read by type and tag, while the string reads also pass their
			// current value along with the tag.
			stAccountTicket = _is.Read<AccountTicket>(1, false);
			sVersion = _is.Read(sVersion, (2), false);
			sChannel = _is.Read(sChannel, (3), false);
			sDevsType = _is.Read(sDevsType, (4), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display<UserInfo>(stUserInfo,"stUserInfo");
			_ds.Display<AccountTicket>(stAccountTicket,"stAccountTicket");
			_ds.Display(sVersion,"sVersion");
			_ds.Display(sChannel,"sChannel");
			_ds.Display(sDevsType,"sDevsType");
		}
	}
}
