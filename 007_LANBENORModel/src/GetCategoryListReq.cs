/*
 * Request carrying only a UserInfo under tag 0, encoded by WriteTo, decoded by ReadFrom and
 * printed by Display.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Req) decode and encode
	/// </summary>
	public sealed class GetCategoryListReq : ProtocolStruct
	{
		/// <summary>
		/// Null until it is assigned or decoded.
		/// </summary>
		private UserInfo _stUserInfo;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetCategoryListReq()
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
			// The struct is read by type and tag, and the result replaces stUserInfo.
			stUserInfo = _is.Read<UserInfo>(0, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display<UserInfo>(stUserInfo,"stUserInfo");
		}
	}
}
