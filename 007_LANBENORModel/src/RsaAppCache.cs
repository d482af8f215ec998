/*
 * Pairs one RsaKey with an integer version in a protocol struct. The key is encoded at index 1 and
 * the version at 2. ReadFrom decodes them at the same indexes, and Display prints both.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RsaAppCache : ProtocolStruct
	{
		private RsaKey rsaKey;

		private int version;

		public RsaKey stRsaKey
		{
			get
			{
				return this.rsaKey;
			}
			set
			{
				this.rsaKey = value;
			}
		}

		public int iVersion
		{
			get
			{
				return this.version;
			}
			set
			{
				this.version = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.stRsaKey, 1);
			protocolEncodeStream.Write(this.iVersion, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Unlike the version read below, this call passes no current value, so the decoded key
			// is assigned in place of whatever stRsaKey held.
			this.stRsaKey = _is.Read<RsaKey>(1, false);
			this.iVersion = _is.Read(this.iVersion, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			// Display<RsaKey> is the generic overload, used here for the nested struct.
			protocolDisplayer.Display<RsaKey>(this.stRsaKey, l.ej(1628121119));
			protocolDisplayer.Display(this.iVersion, l.ej(1628052546));
		}
	}
}
