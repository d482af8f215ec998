using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 专家讲堂视频申请
	/// </summary>
	public sealed class SyncVideoExpireReq : ProtocolStruct
	{
		/// <summary>
		/// stUserInfo is null until it is set, sVideoKey is empty, and iDays is 0.
		/// </summary>
		public SyncVideoExpireReq()
		{
		}

		/// <summary>
		/// 账户信息
		/// </summary>
		public UserInfo stUserInfo
		{
			get { return _stUserInfo; }
			set { _stUserInfo = value; }
		}
		private UserInfo _stUserInfo;

		/// <summary>
		/// 视频对应的key
		/// </summary>
		public string sVideoKey
		{
			get { return _sVideoKey; }
			set { _sVideoKey = value; }
		}
		private string _sVideoKey = string.Empty;

		/// <summary>
		/// 延长天数
		/// </summary>
		public int iDays
		{
			get { return _iDays; }
			set { _iDays = value; }
		}
		private int _iDays;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _stream = new ProtocolEncodeStream(es);

			// Tag 0 is the nested UserInfo, tag 1 the key and tag 2 the days, matching ReadFrom.
			_stream.Write(stUserInfo, 0);
			_stream.Write(sVideoKey, 1);
			_stream.Write(iDays, 2);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			sVideoKey = _is.Read(sVideoKey, 1, false);
			iDays = _is.Read(iDays, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(stUserInfo, "stUserInfo");
			disp.Display(sVideoKey, "sVideoKey");
			disp.Display(iDays, "iDays");
		}
	}
}
