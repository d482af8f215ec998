/*
 * Wire structure carrying a longitude and a latitude as strings under tags 0 and 1. ReadFrom reads
 * them back by the same tags, and Display prints them.
 */
namespace LANBENOR.Model
{
	using System.Text;
	using LANBENOR.Core.Protocol;
	
	/// <summary>
	/// 经纬度信息
	/// </summary>
	[System.Serializable]
	public sealed class SecCoordsInfo : ProtocolStruct
	{
		/// <summary>
		/// Coordinates are kept as text, not numbers, and start empty. No parsing or range check
		/// happens here.
		/// </summary>
		private string _sLongitude = string.Empty;
		private string _sLatitude = string.Empty;

		public SecCoordsInfo()
		{
		}

		#region 属性
		/// <summary>
		/// 经度
		/// </summary>
		public string sLongitude
		{
			get
			{
				return this._sLongitude;
			}
			set
			{
				this._sLongitude = value;
			}
		}
		/// <summary>
		/// 纬度
		/// </summary>
		public string sLatitude
		{
			get
			{
				return this._sLatitude;
			}
			set
			{
				this._sLatitude = value;
			}
		}
		#endregion

		#region 序列化接口
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sLongitude, 0);
			_os.Write(sLatitude, 1);
		}
		
		/// <summary>
		/// Tags 0 and 1 must match WriteTo, or longitude and latitude would swap.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sLongitude = _is.Read(sLongitude, 0, false);
			sLatitude = _is.Read(sLatitude, 1, false);
		}
		
		#region 调试日志接口
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sLongitude, $"sLongitude");
			_ds.Display(sLatitude, $"sLatitude");
		}
		#endregion
		#endregion
	}
}
