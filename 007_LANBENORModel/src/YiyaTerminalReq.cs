/*
 * Wraps a generic terminal request as a scene number, a command number and an opaque parameter
 * byte array. The payload in vcParam is written and read as plain bytes under tag 2, after iScene
 * on tag 0 and iCmd on tag 1. This class does not interpret the payload.
 */
using System.Text;


using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    /// <summary>
    ///传输格式
    /// </summary>
	public sealed class YiyaTerminalReq : ProtocolStruct
	{

		private int __iScene = 0;
		private int __iCmd = 0;
		/// <summary>
		/// vcParam has no initializer and is null until set or read, unlike the two ints, which
		/// start at 0.
		/// </summary>
		private byte[] __vcParam;
		public YiyaTerminalReq()
		{
		}

		public int iScene
		{
			get{ return __iScene;}
			set{ __iScene = value;}
		}

		public int iCmd
		{
			get{ return __iCmd;}
			set{ __iCmd = value;}
		}

		public byte[] vcParam
		{
			get{ return __vcParam;}
			set{ __vcParam = value;}
		}

        /// <summary>
		/// 序列化
		/// </summary>
		/// <param name="es">序列化字段流</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iScene, 0);
			_os.Write(this.iCmd, 1);
			_os.Write(this.vcParam, 2);
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="_is">反序列化字段流</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iScene = _is.Read(this.iScene, 0, false);
			this.iCmd = _is.Read(this.iCmd, 1, false);
			this.vcParam = _is.Read(this.vcParam, 2, false);
		}

		/// <summary>
		/// Display函数
		/// </summary>
		/// <param name="_os"></param>
		/// <param name="_level"></param>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iScene, @"iScene");
			_ds.Display(this.iCmd, @"iCmd");
			_ds.Display(this.vcParam, @"vcParam");
		}

	}
}
