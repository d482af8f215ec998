/*
 * Holds a single pay status int at tag 0, which it writes, reads and prints. It uses the same l.ej
 * argument as the pay status in GetOrderPayResultRsp.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class GetPayOrderStatusRsp : ProtocolStruct
	{

		public int iPayStatus
		{
			get { return payStatus; }
			set { payStatus = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iPayStatus, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iPayStatus = _is.Read(this.iPayStatus, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iPayStatus, l.ej(0x610a388e));
		}

		/// <summary>
		/// Defaults to 0, and ReadFrom passes this current value to Read.
		/// </summary>
		private int payStatus;
	}
}
