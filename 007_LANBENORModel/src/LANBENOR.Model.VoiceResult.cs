/*
 * Pairs an integer engine code with a byte array of results, at numbers 0 and 1 for WriteTo,
 * ReadFrom and Display; Voice2TxtRsp nests one at its number 1.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VoiceResult : ProtocolStruct
	{
		private int _eAudEng;

		/// <summary>
		/// Null until set or read; the setter keeps the given array rather than a copy.
		/// </summary>
		private byte[] _vcResult;

		public int eAudEng
		{
			get
			{
				return _eAudEng;
			}
			set
			{
				_eAudEng = value;
			}
		}

		public byte[] vcResult
		{
			get
			{
				return _vcResult;
			}
			set
			{
				_vcResult = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_eAudEng, 0);
			protocolEncodeStream.Write(_vcResult, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_eAudEng = _is.Read(_eAudEng, 0, false);
			_vcResult = _is.Read(_vcResult, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_eAudEng, "eAudEng");
			protocolDisplayer.Display(_vcResult, "vcResult");
		}
	}
}
