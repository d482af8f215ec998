/*
 * Carries an LBS upload request: an LBS data byte array, a command number, an argument string and
 * a second byte array. WriteTo sends them under tags 0 to 3, ReadFrom restores them from the same
 * tags, and Display lists them by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;




namespace LANBENOR.Model
{
    /// <summary>
    /// LBS请求数据上报服务
    /// </summary>
	public sealed class YiyaUploadLBSReq : ProtocolStruct
	{

		/// <summary>
		/// Both byte arrays start null, while iCmd starts at 0 and sArgs at string.Empty.
		/// </summary>
		private byte[] __vLbsData;
		private int __iCmd = 0;
		private string __sArgs = string.Empty;
		private byte[] __vData;
		public YiyaUploadLBSReq()
		{
		}
		public byte[] vLbsData
		{
			get{ return __vLbsData;}
			set{ __vLbsData = value;}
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
			// vLbsData leads on tag 0, so iCmd, sArgs and vData use tags 1 to 3, one higher than
			// the same three fields in YiyaUploadLBSRsp.
			_os.Write(this.vLbsData, 0);
			_os.Write(this.iCmd, 1);
			_os.Write(this.sArgs, 2);
			_os.Write(this.vData, 3);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vLbsData = _is.Read(this.vLbsData, 0, false);
			this.iCmd = _is.Read(this.iCmd, 1, false);
			this.sArgs = _is.Read(this.sArgs, 2, false);
			this.vData = _is.Read(this.vData, 3, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vLbsData, @"vLbsData");
			_ds.Display(this.iCmd, @"iCmd");
			_ds.Display(this.sArgs, @"sArgs");
			_ds.Display(this.vData, @"vData");

		}

	}
}
