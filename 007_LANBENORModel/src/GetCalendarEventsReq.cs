/*
 * Request whose only content is a UserInfo under tag 0, written by WriteTo, read back by ReadFrom
 * and printed by Display.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Req) decode and encode
	/// </summary>
	public sealed class GetCalendarEventsReq : ProtocolStruct
	{
		/// <summary>
		/// Null until it is assigned or decoded, since no default instance is created.
		/// </summary>
		private UserInfo _stUserInfo;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetCalendarEventsReq()
		{
		}


		public UserInfo stUserInfo
		{
			get { return _stUserInfo; }
			set { _stUserInfo = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(stUserInfo, (0));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Read by type and tag alone, with no current value passed in.
			stUserInfo = _is.Read<UserInfo>(0, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display<UserInfo>(stUserInfo,"stUserInfo");
		}
	}
}
