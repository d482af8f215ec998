/*
 * Pairs a float with a nested SecInfo struct, encoded under tags 0 and 1, decoded under the same
 * tags and printed in that order.
 */
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RelateSecInfo : LANBENOR.Core.Protocol.ProtocolStruct
	{
		private float relate;
		/// <summary>
		/// Null until set or decoded.
		/// </summary>
		private SecInfo secInfo;
		public RelateSecInfo()
		{
		}
		public float fRelate
		{
			get
			{
				return this.relate;
			}
			set
			{
				this.relate = value;
			}
		}
		public SecInfo stSecInfo
		{
			get
			{
				return this.secInfo;
			}
			set
			{
				this.secInfo = value;
			}
		}
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
			_os.Write(this.fRelate, 0);
			_os.Write(this.stSecInfo, 1);
		}
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.fRelate = _is.Read(this.fRelate, 0, false);
			// The nested struct is read with only its tag and the flag, so any SecInfo assigned
			// before ReadFrom is replaced by the returned one.
			this.stSecInfo = _is.Read<SecInfo>(1, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.fRelate, l.ej(1628122389));
			protocolDisplayer.Display<SecInfo>(this.stSecInfo, l.ej(1628096204));
		}
	}
}
