/*
 * Carries a ticket in two forms, a byte array on tag 0 and a string on tag 1, which WriteTo
 * encodes, ReadFrom decodes back into the properties and Display prints under the property names.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class AccountTicket : ProtocolStruct
	{
		/// <summary>
		/// The byte form starts null until set or read; the string form below starts empty.
		/// </summary>
		private byte[] ticketBytes;

		private string ticket = string.Empty;

		public byte[] vtTicket
		{
			get
			{
				return ticketBytes;
			}
			set
			{
				ticketBytes = value;
			}
		}

		public string sTicket
		{
			get
			{
				return ticket;
			}
			set
			{
				ticket = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(vtTicket, 0);
			protocolEncodeStream.Write(sTicket, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vtTicket = _is.Read(vtTicket, 0, false);
			sTicket = _is.Read(sTicket, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(vtTicket, "vtTicket");
			protocolDisplayer.Display(sTicket, "sTicket");
		}
	}
}
