/*
 * Request carrying a UserInfo under tag 0 and an int iStatus under tag 1. WriteTo and ReadFrom use
 * the same tags, and Display lists both fields by name.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Req) decode and encode
	/// </summary>
	public sealed class GetAllStatusReq : ProtocolStruct
	{
		/// <summary>
		/// Has no initializer, so stUserInfo is null until it is assigned or read from a stream.
		/// </summary>
		private UserInfo _stUserInfo;
		private int _iStatus;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetAllStatusReq()
		{
		}


		public UserInfo stUserInfo
		{
			get { return _stUserInfo; }
			set { _stUserInfo = value; }
		}

		public int iStatus
		{
			get { return _iStatus; }
			set { _iStatus = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(stUserInfo, (0));
			_es.Write(iStatus, (1));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested struct is read through the generic overload by type and tag only, without
			// the current value that the int read below passes.
			stUserInfo = _is.Read<UserInfo>(0, false);
			iStatus = _is.Read(iStatus, (1), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display<UserInfo>(stUserInfo,"stUserInfo");
			_ds.Display(iStatus,"iStatus");
		}
	}
}
