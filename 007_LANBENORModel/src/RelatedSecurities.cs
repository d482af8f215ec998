/*
 * Wraps a list of SecurityShareholderPair entries under tag 0, with each element handled by the
 * list overloads of Write, Read and Display.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RelatedSecurities : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Null until set or decoded, and WriteTo passes it unchanged.
		/// </summary>
		private System.Collections.Generic.List<SecurityShareholderPair> securityShareholderPairs;
		public RelatedSecurities()
		{
		}
		public System.Collections.Generic.List<SecurityShareholderPair> vSecurityShareholderPairs
		{
			get
			{
				return this.securityShareholderPairs;
			}
			set
			{
				this.securityShareholderPairs = value;
			}
		}
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			new LANBENOR.Core.Protocol.ProtocolEncodeStream(es).Write<SecurityShareholderPair>(this.vSecurityShareholderPairs, 0);
		}
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			// The existing list is passed along with tag 0, and the returned list becomes the
			// field's new value.
			this.vSecurityShareholderPairs = _is.Read<SecurityShareholderPair>(this.vSecurityShareholderPairs, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level).Display<SecurityShareholderPair>(this.vSecurityShareholderPairs, l.ej(1628100646));
		}
	}
}
