/*
 * Wraps a list of YiyaTrailerInfo entries as a single message field. WriteTo writes the whole list
 * under tag 0, ReadFrom replaces the property with the list read from that tag, and Display prints
 * it under its name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    /// 排片信息汇总
    /// </summary>
	public sealed class YiyaTrailerList : ProtocolStruct
	{
		/// <summary>
		/// The constructor does not create the list, so it is null until assigned or read.
		/// </summary>
		private List<YiyaTrailerInfo> __vecTrailerInfo;
		public YiyaTrailerList()
		{
		}
		public List<YiyaTrailerInfo> vecTrailerInfo
		{
			get{ return __vecTrailerInfo;}
			set{ __vecTrailerInfo = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.vecTrailerInfo, 0);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vecTrailerInfo = _is.Read(this.vecTrailerInfo, 0, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vecTrailerInfo, @"vecTrailerInfo");

		}
	}
}
