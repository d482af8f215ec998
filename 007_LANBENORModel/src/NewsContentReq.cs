/*
 * Requests the detail of one news item. A nested UserInfo, a news ID string and two integer type
 * codes are written as tags 0 to 3 and read back by the same tags, with the user record decoded
 * through the generic Read<UserInfo> call.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 资讯获取详细数据通知(cmd=62, subcmd=2)
	/// </summary>
	public sealed class NewsContentReq : ProtocolStruct
	{
		#region Private Fields

		private UserInfo _stUserInfo;
		private string _sNewsID = string.Empty;
		/// <summary>
		/// eNewsType and eSecType are stored as int, so any integer passes through; this class does
		/// not enforce which codes are meaningful.
		/// </summary>
		private int _eNewsType;
		private int _eSecType;

		#endregion

		#region Constructors

		public NewsContentReq()
		{
		}

		#endregion

		#region Properties

		public UserInfo stUserInfo
		{
			get { return this._stUserInfo; }
			set { this._stUserInfo = value; }
		}

		public string sNewsID
		{
			get { return this._sNewsID; }
			set { this._sNewsID = value; }
		}

		public int eNewsType
		{
			get { return this._eNewsType; }
			set { this._eNewsType = value; }
		}

		public int eSecType
		{
			get { return this._eSecType; }
			set { this._eSecType = value; }
		}

		#endregion

		#region Methods

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// stUserInfo is written first, as tag 0; it is null on a new instance until it is
			// assigned.
			_os.Write(this.stUserInfo, 0);
			_os.Write(this.sNewsID, 1);
			_os.Write(this.eNewsType, 2);
			_os.Write(this.eSecType, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.sNewsID = _is.Read(this.sNewsID, 1, false);
			this.eNewsType = _is.Read(this.eNewsType, 2, false);
			this.eSecType = _is.Read(this.eSecType, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.stUserInfo,"stUserInfo");
			_ds.Display(this.sNewsID,"sNewsID");
			_ds.Display(this.eNewsType,"eNewsType");
			_ds.Display(this.eSecType,"eSecType");
		}

		#endregion
	}
}
