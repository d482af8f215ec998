/*
 * Groups a list of YiyaVideoBriefInfo4Card entries with a URL for more videos. WriteTo writes
 * sMoreVideoUrl on tag 0 and the list on tag 1, ReadFrom reads them in the same order, and Display
 * prints both by name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    ///视频栏目信息
    /// </summary>
	public sealed class YiyaVideoSection4Card : ProtocolStruct
	{

		/// <summary>
		/// The wire order follows the serialization methods, not the field order: the list is
		/// declared first but travels on tag 1, after the URL on tag 0. The list is null until set
		/// or read.
		/// </summary>
		private List<YiyaVideoBriefInfo4Card> __vecVideoInfo;
		private string __sMoreVideoUrl = string.Empty;
		public YiyaVideoSection4Card()
		{
		}
		public string sMoreVideoUrl
		{
			get{ return __sMoreVideoUrl;}
			set{ __sMoreVideoUrl = value;}
		}
		public List<YiyaVideoBriefInfo4Card> vecVideoInfo
		{
			get{ return __vecVideoInfo;}
			set{ __vecVideoInfo = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sMoreVideoUrl, 0);
			_os.Write(this.vecVideoInfo, 1);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sMoreVideoUrl = _is.Read(this.sMoreVideoUrl, 0, false);
			this.vecVideoInfo = _is.Read(this.vecVideoInfo, 1, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sMoreVideoUrl, @"sMoreVideoUrl");
			_ds.Display(this.vecVideoInfo, @"vecVideoInfo");

		}
	}
}
