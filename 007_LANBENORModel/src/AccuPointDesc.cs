/*
 * Wraps a single description string, empty by default, on tag 0 for encoding, decoding and
 * printing.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class AccuPointDesc : ProtocolStruct
	{
		private string desc = string.Empty;

		public string sDesc
		{
			get
			{
				return desc;
			}
			set
			{
				desc = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(sDesc, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current text is passed in with tag 0 and replaced by the call's result.
			sDesc = _is.Read(sDesc, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display(sDesc, "sDesc");
		}
	}
}
