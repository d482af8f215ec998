/*
 * Wraps a single integer status as a protocol struct: WriteTo encodes it under tag 0, ReadFrom
 * decodes it from tag 0, and Display prints it as iStatus.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	// 集合竞价详细
	
	public sealed class CallReq : ProtocolStruct
	{
		/// <summary>
		/// Stays 0 until it is set or read.
		/// </summary>
		private int _iStatus = 0;

		public CallReq()
		{
		}

		public int iStatus { get { return _iStatus; } set { _iStatus = value; } }						//0: 集合竞价（半个小时内）
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _ds = new ProtocolEncodeStream(es);
			_ds.Write(this.iStatus, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iStatus = _is.Read(this.iStatus, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iStatus, "iStatus");
		}
	}
}
