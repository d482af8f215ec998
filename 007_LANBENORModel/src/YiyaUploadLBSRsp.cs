/*
 * Holds the reply to an LBS upload: a command number, an argument string and a data byte array.
 * The three values use tags 0, 1 and 2 in both WriteTo and ReadFrom, and Display appends them by
 * name.
 */
using System.Text;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    ///LBS请求数据上报服务回复
    /// </summary>
	public sealed class YiyaUploadLBSRsp : ProtocolStruct
	{

		private int __iCmd = 0;
		private string __sArgs = string.Empty;
		/// <summary>
		/// vData has no initializer, so it is null until set or read.
		/// </summary>
		private byte[] __vData;
		public YiyaUploadLBSRsp()
		{
		}
		public int iCmd
		{
			get{ return __iCmd;}
			set{ __iCmd = value;}
		}
		public string sArgs
		{
			get{ return __sArgs;}
			set{ __sArgs = value;}
		}
		public byte[] vData
		{
			get{ return __vData;}
			set{ __vData = value;}
		}
        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iCmd, 0);
			_os.Write(this.sArgs, 1);
			_os.Write(this.vData, 2);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// This reply has no LBS data field, so iCmd sits on tag 0 here rather than on tag 1 as
			// in YiyaUploadLBSReq.
			this.iCmd = _is.Read(this.iCmd, 0, false);
			this.sArgs = _is.Read(this.sArgs, 1, false);
			this.vData = _is.Read(this.vData, 2, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iCmd, @"iCmd");
			_ds.Display(this.sArgs, @"sArgs");
			_ds.Display(this.vData, @"vData");

		}

	}
}
