/*
 * Pairs a list of text strings with a VoiceResult and a byte array vcBringbackData, at numbers 0,
 * 1 and 2 for WriteTo, ReadFrom and Display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class Voice2TxtRsp : ProtocolStruct
	{
		private List<string> _vecText;

		/// <summary>
		/// The property shares its type's name; in a type position such as Read&lt;VoiceResult&gt;
		/// the name still means the type, not the property.
		/// </summary>
		private VoiceResult _VoiceResult;

		private byte[] _vcBringbackData;

		public List<string> vecText
		{
			get
			{
				return _vecText;
			}
			set
			{
				_vecText = value;
			}
		}

		public VoiceResult VoiceResult
		{
			get
			{
				return _VoiceResult;
			}
			set
			{
				_VoiceResult = value;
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
			protocolEncodeStream.Write(_vecText, 0);
			protocolEncodeStream.Write(_VoiceResult, 1);
			protocolEncodeStream.Write(_vcBringbackData, 2);
		}

		/// <summary>
		/// The list of strings comes first, then the nested result through the generic overload,
		/// then the byte array, mirroring WriteTo.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_vecText = _is.Read(_vecText, 0, false);
			_VoiceResult = _is.Read<VoiceResult>(1, false);
			_vcBringbackData = _is.Read(_vcBringbackData, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_vecText, "vecText");
			protocolDisplayer.Display(_VoiceResult, "VoiceResult");
			protocolDisplayer.Display(_vcBringbackData, "vcBringbackData");
		}
	}
}
