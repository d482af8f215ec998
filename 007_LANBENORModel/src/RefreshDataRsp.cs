/*
 * Holds a single integer, iRet, encoded and decoded under tag 0 and shown by Display.
 */
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RefreshDataRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Defaults to 0 until set or decoded.
		/// </summary>
		private int ret;
		public RefreshDataRsp()
		{
		}
		public int iRet
		{
			get
			{
				return this.ret;
			}
			set
			{
				this.ret = value;
			}
		}
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			new LANBENOR.Core.Protocol.ProtocolEncodeStream(es).Write(this.iRet, 0);
		}
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.iRet = _is.Read(this.iRet, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level).Display(this.iRet, l.ej(1628062713));
		}
	}
}
