/*
 * Request with a UserInfo under tag 0 and sCategoryId under tag 1. The two stream methods use
 * matching tags, and Display prints both fields.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Req) decode and encode
	/// </summary>
	public sealed class GetCategoryDetailReq : ProtocolStruct
	{
		private UserInfo _stUserInfo;
		/// <summary>
		/// Starts as string.Empty, so WriteTo passes an empty string rather than null when the id
		/// was never set.
		/// </summary>
		private string _sCategoryId = string.Empty;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetCategoryDetailReq()
		{
		}


		public UserInfo stUserInfo
		{
			get { return _stUserInfo; }
			set { _stUserInfo = value; }
		}

		public string sCategoryId
		{
			get { return _sCategoryId; }
			set { _sCategoryId = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(stUserInfo, (0));
			_es.Write(sCategoryId, (1));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			// The current id is passed in with tag 1 and replaced by the decoded result.
			sCategoryId = _is.Read(sCategoryId, (1), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display<UserInfo>(stUserInfo,"stUserInfo");
			_ds.Display(sCategoryId,"sCategoryId");
		}
	}
}
