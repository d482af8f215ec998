/*
 * Answers a queue request with the queue's current size as one int under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class PushCommQueueRsp : ProtocolStruct
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PushCommQueueRsp()
		{
		}



		#region key or data define

		//当前队列大小
		private int _QueueSize;
		/// <summary>
		/// Starts at 0, so an unset response and an empty queue look the same.
		/// </summary>
		public int iQueueSize
		{
			get { return _QueueSize; }
			set { _QueueSize = value; }
		}


		#endregion



		#region common method

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(_QueueSize, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// This is the only Read call, and its tag 0 must match WriteTo.
			_QueueSize = _is.Read(this._QueueSize, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_QueueSize, "iQueueSize");
		}
		#endregion
	}
}
