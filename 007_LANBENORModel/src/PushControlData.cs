/*
 * Holds per-push control settings: an int that forces the push type, plus icon link strings for
 * Android and iOS. Tags 0 to 2 order the fields in WriteTo and ReadFrom. PushData carries one of
 * these as its stControl under tag 10.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 控制信息
	/// </summary>
	public sealed class PushControlData : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PushControlData()
		{
		}



		#region key or data define

		//强制类型,覆盖stPushType.eType, 1:公告，2：新闻，3：视界 默认为0  
		private int _RealPushType = 0;
		/// <summary>
		/// This class only stores the value; no override logic runs here.
		/// </summary>
		public int iRealPushType
		{
			get { return _RealPushType; }
			set { _RealPushType = value; }
		}
		//android图标链接
		private string _AndroidIconUrl = string.Empty;
		/// <summary>
		/// Both icon links start as string.Empty and are stored without any URL check.
		/// </summary>
		public string sAndroidIconUrl
		{
			get { return _AndroidIconUrl; }
			set { _AndroidIconUrl = value; }
		}
		//ios图标链接
		private string _IosIconUrl = string.Empty;
		public string sIosIconUrl
		{
			get { return _IosIconUrl; }
			set { _IosIconUrl = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_RealPushType, 0);
			_os.Write(_AndroidIconUrl, 1);
			_os.Write(_IosIconUrl, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_RealPushType = _is.Read(this._RealPushType, 0, false);
			_AndroidIconUrl = _is.Read(this._AndroidIconUrl, 1, false);
			_IosIconUrl = _is.Read(this._IosIconUrl, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_RealPushType, "iRealPushType");
			_ds.Display(_AndroidIconUrl, "sAndroidIconUrl");
			_ds.Display(_IosIconUrl, "sIosIconUrl");
		}
		#endregion
	}
}
