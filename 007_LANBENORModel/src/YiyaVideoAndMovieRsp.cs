/*
 * Combines a movie reply and a video reply behind one sub-command number. WriteTo sends iSubCmd on
 * tag 0, the YiyaMovieRsp on tag 1 and the VideoRsp on tag 2. ReadFrom reads them back from the
 * same tags, and Display prints all three by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    /// 通用视频电影响应
    /// </summary>
	public sealed class YiyaVideoAndMovieRsp : ProtocolStruct
	{

		private int __iSubCmd = 0;
		/// <summary>
		/// Both nested replies start null; nothing in this class links iSubCmd to which of them is
		/// filled.
		/// </summary>
		private YiyaMovieRsp __stYiyaMovieRsp;
		private VideoRsp __stVideoRsp;
		public YiyaVideoAndMovieRsp()
		{
		}
		public int iSubCmd
		{
			get{ return __iSubCmd;}
			set{ __iSubCmd = value;}
		}
		public YiyaMovieRsp stYiyaMovieRsp
		{
			get{ return __stYiyaMovieRsp;}
			set{ __stYiyaMovieRsp = value;}
		}
		public VideoRsp stVideoRsp
		{
			get{ return __stVideoRsp;}
			set{ __stVideoRsp = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iSubCmd, 0);
			_os.Write(this.stYiyaMovieRsp, 1);
			_os.Write(this.stVideoRsp, 2);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iSubCmd = _is.Read(this.iSubCmd, 0, false);
			// The nested replies use the generic Read<T> overload, which takes only the tag and
			// the flag, not the current property value.
			this.stYiyaMovieRsp = _is.Read<YiyaMovieRsp>(1, false);
			this.stVideoRsp = _is.Read<VideoRsp>(2, false);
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
			_ds.Display(this.stYiyaMovieRsp, @"stYiyaMovieRsp");
			_ds.Display(this.stVideoRsp, @"stVideoRsp");

		}

	}
}
