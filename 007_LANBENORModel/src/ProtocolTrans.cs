/*
 * Wraps a raw byte payload together with an int protocol type so the two travel as one struct, and
 * nothing in this class decodes the bytes. WriteTo and ReadFrom use tag 0 for the type and tag 1
 * for the buffer.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class ProtocolTrans : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public ProtocolTrans()
		{
		}



		#region key or data define

		//协议类型
		private int _QrProtocol;
		public int eQrProtocol
		{
			get { return _QrProtocol; }
			set { _QrProtocol = value; }
		}
		//消息体
		private byte[] _Buffer = null;
		/// <summary>
		/// Starts as null, so a new instance hands null to WriteTo, ReadFrom and Display.
		/// </summary>
		public byte[] vBuffer
		{
			get { return _Buffer; }
			set { _Buffer = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_QrProtocol, 0);
			_os.Write(_Buffer, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_QrProtocol = _is.Read(this._QrProtocol, 0, false);
			_Buffer = _is.Read(this._Buffer, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_QrProtocol, "eQrProtocol");
			_ds.Display(_Buffer, "vBuffer");
		}
		#endregion
	}
}
