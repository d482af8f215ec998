/*
 * Response message carrying one integer, iMatchResult, which is written and read under tag 0 and
 * printed by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetPriviMatchResultRsp : ProtocolStruct
	{
		private int matchResult;
		public int iMatchResult
		{
			get
			{
				return matchResult;
			}
			set
			{
				matchResult = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(iMatchResult, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Read is handed the current value, which is 0 on a new object, and its return value
			// becomes the new iMatchResult.
			iMatchResult = _is.Read(iMatchResult, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(iMatchResult, "iMatchResult");
		}
	}
}
