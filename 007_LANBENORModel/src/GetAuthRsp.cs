/*
 * Holds one list of UserInfo entries' auth data, UserAuthInfo, under tag 0; WriteTo encodes it,
 * ReadFrom decodes it and Display prints it.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Rsp) decode and encode
	/// </summary>
	public sealed class GetAuthRsp : ProtocolStruct
	{
		/// <summary>
		/// Has no initializer, so vAuth is null until it is assigned or decoded.
		/// </summary>
		private List<UserAuthInfo> _vAuth;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetAuthRsp()
		{
		}


		public List<UserAuthInfo> vAuth
		{
			get { return _vAuth; }
			set { _vAuth = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(vAuth, (0));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current list reference is passed into the read with tag 0, and the result is
			// assigned back.
			vAuth = _is.Read(vAuth, (0), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(vAuth,"vAuth");
		}
	}
}
