/*
 * Holds a long iBid, a string sQUA, a byte array vcGUID, a nested VoiceEngine and a second byte
 * array vcBringbackData, under numbers 0 to 4. WriteTo, ReadFrom and Display follow that same
 * order, and each field's number must agree between writing and reading.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class Voice2TxtReq : ProtocolStruct
	{
		/// <summary>
		/// A long, unlike the int fields elsewhere in these types, so it holds values past
		/// 2,147,483,647.
		/// </summary>
		private long _iBid;

		private string _sQUA = string.Empty;

		/// <summary>
		/// Both byte arrays start as null; the setter keeps the caller's array itself rather than a
		/// copy.
		/// </summary>
		private byte[] _vcGUID;

		private VoiceEngine _stVoiceEngine;

		private byte[] _vcBringbackData;

		public long iBid
		{
			get
			{
				return _iBid;
			}
			set
			{
				_iBid = value;
			}
		}

		public string sQUA
		{
			get
			{
				return _sQUA;
			}
			set
			{
				_sQUA = value;
			}
		}

		public byte[] vcGUID
		{
			get
			{
				return _vcGUID;
			}
			set
			{
				_vcGUID = value;
			}
		}

		public VoiceEngine stVoiceEngine
		{
			get
			{
				return _stVoiceEngine;
			}
			set
			{
				_stVoiceEngine = value;
			}
		}

		public byte[] vcBringbackData
		{
			get
			{
				return _vcBringbackData;
			}
			set
			{
				_vcBringbackData = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_iBid, 0);
			protocolEncodeStream.Write(_sQUA, 1);
			protocolEncodeStream.Write(_vcGUID, 2);
			protocolEncodeStream.Write(_stVoiceEngine, 3);
			protocolEncodeStream.Write(_vcBringbackData, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_iBid = _is.Read(_iBid, 0, false);
			_sQUA = _is.Read(_sQUA, 1, false);
			_vcGUID = _is.Read(_vcGUID, 2, false);
			// The engine is the one nested structure here, so it goes through the generic Read
			// overload.
			_stVoiceEngine = _is.Read<VoiceEngine>(3, false);
			_vcBringbackData = _is.Read(_vcBringbackData, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_iBid, "iBid");
			protocolDisplayer.Display(_sQUA, "sQUA");
			protocolDisplayer.Display(_vcGUID, "vcGUID");
			protocolDisplayer.Display(_stVoiceEngine, "stVoiceEngine");
			protocolDisplayer.Display(_vcBringbackData, "vcBringbackData");
		}
	}
}
