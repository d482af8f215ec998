/*
 * Describes one video for a card: a title, a picture URL, a duration and a jump URL. WriteTo
 * writes them under tags 0 to 3 in declaration order, ReadFrom reads them from the same tags, and
 * Display appends them by name. YiyaVideoSection4Card holds lists of this type.
 */
using System.Text;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    ///视频简要信息
    /// </summary>
	public sealed class YiyaVideoBriefInfo4Card : ProtocolStruct
	{

		private string __sTitle = string.Empty;
		private string __sPicUrl = string.Empty;
		/// <summary>
		/// iDuration is a plain int that starts at 0; this class sets no unit for it and checks no
		/// range.
		/// </summary>
		private int __iDuration = 0;
		private string __sJumpUrl = string.Empty;
		public YiyaVideoBriefInfo4Card()
		{
		}
		public string sTitle
		{
			get{ return __sTitle;}
			set{ __sTitle = value;}
		}
		public string sPicUrl
		{
			get{ return __sPicUrl;}
			set{ __sPicUrl = value;}
		}
		public int iDuration
		{
			get{ return __iDuration;}
			set{ __iDuration = value;}
		}
		public string sJumpUrl
		{
			get{ return __sJumpUrl;}
			set{ __sJumpUrl = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sTitle, 0);
			_os.Write(this.sPicUrl, 1);
			_os.Write(this.iDuration, 2);
			_os.Write(this.sJumpUrl, 3);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sTitle = _is.Read(this.sTitle, 0, false);
			this.sPicUrl = _is.Read(this.sPicUrl, 1, false);
			// Tag 2 carries the int duration between the two URL strings, and the type read under
			// each tag must match the type written under it.
			this.iDuration = _is.Read(this.iDuration, 2, false);
			this.sJumpUrl = _is.Read(this.sJumpUrl, 3, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sTitle, @"sTitle");
			_ds.Display(this.sPicUrl, @"sPicUrl");
			_ds.Display(this.iDuration, @"iDuration");
			_ds.Display(this.sJumpUrl, @"sJumpUrl");
		}
	}
}
