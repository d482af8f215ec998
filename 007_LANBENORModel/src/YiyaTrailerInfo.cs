/*
 * Describes one schedule entry with five strings: a date, weekday text, a channel, a time and a
 * programme name. WriteTo sends them under tags 0 to 4 in declaration order, ReadFrom restores
 * them from the same tags, and Display appends them by name. YiyaTrailerList holds instances of
 * this type in its list.
 */
using System.Text;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    ///排片信息
    /// </summary>
	public sealed class YiyaTrailerInfo : ProtocolStruct
	{

		/// <summary>
		/// All five fields are strings that start as string.Empty, so the date and time are kept as
		/// text, with no parsing or validation in this class.
		/// </summary>
		private string __sDate = string.Empty;
		private string __sWeekPrint = string.Empty;
		private string __sChannel = string.Empty;
		private string __sTime = string.Empty;
		private string __sTVName = string.Empty;
		public YiyaTrailerInfo()
		{
		}
		public string sDate
		{
			get{ return __sDate;}
			set{ __sDate = value;}
		}
		public string sWeekPrint
		{
			get{ return __sWeekPrint;}
			set{ __sWeekPrint = value;}
		}
		public string sChannel
		{
			get{ return __sChannel;}
			set{ __sChannel = value;}
		}
		public string sTime
		{
			get{ return __sTime;}
			set{ __sTime = value;}
		}
		public string sTVName
		{
			get{ return __sTVName;}
			set{ __sTVName = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sDate, 0);
			_os.Write(this.sWeekPrint, 1);
			_os.Write(this.sChannel, 2);
			_os.Write(this.sTime, 3);
			_os.Write(this.sTVName, 4);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each Read call receives the property's current value and its tag; on a freshly
			// constructed instance that value is string.Empty.
			this.sDate = _is.Read(this.sDate, 0, false);
			this.sWeekPrint = _is.Read(this.sWeekPrint, 1, false);
			this.sChannel = _is.Read(this.sChannel, 2, false);
			this.sTime = _is.Read(this.sTime, 3, false);
			this.sTVName = _is.Read(this.sTVName, 4, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sDate, @"sDate");
			_ds.Display(this.sWeekPrint, @"sWeekPrint");
			_ds.Display(this.sChannel, @"sChannel");
			_ds.Display(this.sTime, @"sTime");
			_ds.Display(this.sTVName, @"sTVName");
		}

	}
}
