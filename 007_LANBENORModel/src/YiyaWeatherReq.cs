/*
 * Holds a weather request: a request number, an LBS key byte array and a CityInfo struct. WriteTo
 * writes them under tags 0, 1 and 2, ReadFrom restores them from the same tags, and Display lists
 * them by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    /// 天气请求
    /// </summary>
	public sealed class YiyaWeatherReq : ProtocolStruct
	{

		private int __iReq = 0;
		/// <summary>
		/// The byte array and the CityInfo both start null; only iReq has an initial value, 0.
		/// </summary>
		private byte[] __vLBSKeyData;
		private CityInfo __stCityInfo;
		public YiyaWeatherReq()
		{
		}
		public int iReq
		{
			get{ return __iReq;}
			set{ __iReq = value;}
		}
		public byte[] vLBSKeyData
		{
			get{ return __vLBSKeyData;}
			set{ __vLBSKeyData = value;}
		}
		public CityInfo stCityInfo
		{
			get{ return __stCityInfo;}
			set{ __stCityInfo = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iReq, 0);
			_os.Write(this.vLBSKeyData, 1);
			_os.Write(this.stCityInfo, 2);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iReq = _is.Read(this.iReq, 0, false);
			this.vLBSKeyData = _is.Read(this.vLBSKeyData, 1, false);
			// CityInfo is read with the generic Read<CityInfo> overload, which takes only the tag
			// and the flag, so the previous stCityInfo is not passed in.
			this.stCityInfo = _is.Read<CityInfo>(2, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iReq, @"iReq");
			_ds.Display(this.vLBSKeyData, @"vLBSKeyData");
			_ds.Display(this.stCityInfo, @"stCityInfo");
		}
	}
}
