/*
 * Holds a public key string and a private key string as a protocol struct. They are encoded at
 * indexes 1 and 2 and decoded at the same indexes. Display prints both strings under labels from
 * l.ej. RootKeyInfo and RsaAppCache both carry this type.
 */
using LANBENOR.Core.Protocol;
using System.Runtime.CompilerServices;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RsaKey : ProtocolStruct
	{
		private string publicKey;

		private string privateKey;

		public string sPublicKey
		{
			get
			{
				return this.publicKey;
			}
			set
			{
				this.publicKey = value;
			}
		}

		public string sPrivateKey
		{
			get
			{
				return this.privateKey;
			}
			set
			{
				this.privateKey = value;
			}
		}

		public RsaKey()
		{
			// Both keys start empty, so a new instance encodes two empty strings rather than
			// nulls.
			this.publicKey = string.Empty;
			this.privateKey = string.Empty;
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			// The indexes start at 1, like the other key structs here. ReadFrom must keep 1 for
			// the public key and 2 for the private key.
			protocolEncodeStream.Write(this.sPublicKey, 1);
			protocolEncodeStream.Write(this.sPrivateKey, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sPublicKey = _is.Read(this.sPublicKey, 1, false);
			this.sPrivateKey = _is.Read(this.sPrivateKey, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sPublicKey, l.ej(1628121104));
			protocolDisplayer.Display(this.sPrivateKey, l.ej(1628121343));
		}
	}
}
