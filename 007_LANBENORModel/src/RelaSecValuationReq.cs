/*
 * Request with one security code string, encoded and decoded under tag 0 and printed by Display.
 */
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RelaSecValuationReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Starts empty rather than null.
		/// </summary>
		private string dtSecCode = string.Empty;
		public RelaSecValuationReq()
		{
		}
		public string sDtSecCode
		{
			get
			{
				return this.dtSecCode;
			}
			set
			{
				this.dtSecCode = value;
			}
		}
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			new LANBENOR.Core.Protocol.ProtocolEncodeStream(es).Write(this.sDtSecCode, 0);
		}
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			// Passes the same l.ej argument that RefreshSecInfo passes for its own sDtSecCode.
			new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level).Display(this.sDtSecCode, l.ej(1628065587));
		}
	}
}
