/*
 * Holds a reply made of a text message and an integer code. WriteTo encodes them at indexes 0 and
 * 1. ReadFrom decodes them at the same indexes, and Display prints both under labels from l.ej.
 */
using LANBENOR.Core.Protocol;
using System.Runtime.CompilerServices;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RiskConfirmationRsp : ProtocolStruct
	{
		private int returnCode;

		private string returnMsg;

		public string sReturnMsg
		{
			get
			{
				return this.returnMsg;
			}
			set
			{
				this.returnMsg = value;
			}
		}

		public int iReturnCode
		{
			get
			{
				return this.returnCode;
			}
			set
			{
				this.returnCode = value;
			}
		}

		public RiskConfirmationRsp()
		{
			// Only the message needs a start value: it begins empty rather than null, while the
			// code keeps its default of 0.
			this.returnMsg = string.Empty;
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Wraps the caller's stream. The number passed with each Write must match the one
			// ReadFrom uses for that field, or a round trip mixes the values up.
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.sReturnMsg, 0);
			protocolEncodeStream.Write(this.iReturnCode, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sReturnMsg = _is.Read(this.sReturnMsg, 0, false);
			this.iReturnCode = _is.Read(this.iReturnCode, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sReturnMsg, l.ej(1628050454));
			protocolDisplayer.Display(this.iReturnCode, l.ej(1628071731));
		}
	}
}
