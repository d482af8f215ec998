/*
 * Carries an int queue type and a byte payload, and the class moves the bytes without decoding
 * them. Tags 0 and 1 order the two fields in WriteTo and ReadFrom.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 通用伪队列promo提示
	/// </summary>
	public sealed class PushCommQueueReq : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PushCommQueueReq()
		{
		}



		#region key or data define

		//伪队列
		private int _PushCommType;
		public int ePushCommType
		{
			get { return _PushCommType; }
			set { _PushCommType = value; }
		}
		//消息体
		private byte[] _Buffer = null;
		/// <summary>
		/// Null on a new instance; ProtocolTrans and PushAlertReq hold their payloads the same way,
		/// with the type under tag 0 and the bytes under tag 1.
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
			_os.Write(_PushCommType, 0);
			_os.Write(_Buffer, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_PushCommType = _is.Read(this._PushCommType, 0, false);
			_Buffer = _is.Read(this._Buffer, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_PushCommType, "ePushCommType");
			_ds.Display(_Buffer, "vBuffer");
		}
		#endregion
	}
}
