/*
 * Holds the reply to a teaching request: a sub-command number and a display string. WriteTo sends
 * them under tags 0 and 1, ReadFrom reads them back in the same order, and Display lists them by
 * name.
 */
using System.Text;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    ///用户问答教学响应
    /// </summary>
	public sealed class YiyaTermTeachingRsp : ProtocolStruct
	{

		private int __iSubCmd = 0;
		private string __sDisplay = string.Empty;
		public YiyaTermTeachingRsp()
		{
		}
		public int iSubCmd
		{
			get{ return __iSubCmd;}
			set{ __iSubCmd = value;}
		}
		public string sDisplay
		{
			get{ return __sDisplay;}
			set{ __sDisplay = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iSubCmd, 0);
			_os.Write(this.sDisplay, 1);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// iSubCmd is read under tag 0 and sDisplay under tag 1, mirroring WriteTo; both sides
			// must keep the same numbers for the values to round-trip.
			this.iSubCmd = _is.Read(this.iSubCmd, 0, false);
			this.sDisplay = _is.Read(this.sDisplay, 1, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iSubCmd, @"iSubCmd");
			_ds.Display(this.sDisplay, @"sDisplay");

		}

	}
}
