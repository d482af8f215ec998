/*
 * Holds an integer engine code and two byte arrays, vcAudioParm and vcData, under numbers 0, 1 and
 * 2, which WriteTo, ReadFrom and Display visit in that order. Voice2TxtReq carries one of these at
 * its number 3.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VoiceEngine : ProtocolStruct
	{
		private int _eAudEng;

		/// <summary>
		/// Both arrays start null; the setters store the caller's array itself, so later changes to
		/// that array show up here.
		/// </summary>
		private byte[] _vcAudioParm;

		private byte[] _vcData;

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

		public byte[] vcAudioParm
		{
			get
			{
				return _vcAudioParm;
			}
			set
			{
				_vcAudioParm = value;
			}
		}

		public byte[] vcData
		{
			get
			{
				return _vcData;
			}
			set
			{
				_vcData = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_eAudEng, 0);
			protocolEncodeStream.Write(_vcAudioParm, 1);
			protocolEncodeStream.Write(_vcData, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_eAudEng = _is.Read(_eAudEng, 0, false);
			_vcAudioParm = _is.Read(_vcAudioParm, 1, false);
			_vcData = _is.Read(_vcData, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_eAudEng, "eAudEng");
			protocolDisplayer.Display(_vcAudioParm, "vcAudioParm");
			protocolDisplayer.Display(_vcData, "vcData");
		}
	}
}
