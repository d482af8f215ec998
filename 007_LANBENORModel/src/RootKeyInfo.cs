/*
 * Wraps a list of RsaKey entries in a protocol struct. The list is encoded and decoded at index 1
 * and printed under one label from l.ej.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RootKeyInfo : ProtocolStruct
	{
		/// <summary>
		/// There is no constructor, so this stays null until it is set or read.
		/// </summary>
		private List<RsaKey> rsaKeys;

		public List<RsaKey> vRsaKey
		{
			get
			{
				return this.rsaKeys;
			}
			set
			{
				this.rsaKeys = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			// The list is the only field, and it is written at index 1 rather than 0.
			new ProtocolEncodeStream(es).Write<RsaKey>(this.vRsaKey, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vRsaKey = _is.Read<RsaKey>(this.vRsaKey, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<RsaKey>(this.vRsaKey, l.ej(1628121133));
		}
	}
}
