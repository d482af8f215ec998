/*
 * Groups four fields, two integer codes, a timestamp and a video id string, under numbers 0 to 3.
 * WriteTo, ReadFrom and Display walk them in that same order, and each field's number must match
 * between its write and its read.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VideoKey : ProtocolStruct
	{
		private int _eType;

		private int _eChannel;

		/// <summary>
		/// Held as a 32-bit int, so it covers only the range an int allows.
		/// </summary>
		private int _iTimeStamp;

		/// <summary>
		/// Starts as an empty string rather than null, so Display and WriteTo see a string even
		/// before a value is set.
		/// </summary>
		private string _sVideoId = string.Empty;

		public int eType
		{
			get
			{
				return _eType;
			}
			set
			{
				_eType = value;
			}
		}

		public int eChannel
		{
			get
			{
				return _eChannel;
			}
			set
			{
				_eChannel = value;
			}
		}

		public int iTimeStamp
		{
			get
			{
				return _iTimeStamp;
			}
			set
			{
				_iTimeStamp = value;
			}
		}

		public string sVideoId
		{
			get
			{
				return _sVideoId;
			}
			set
			{
				_sVideoId = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_eType, 0);
			protocolEncodeStream.Write(_eChannel, 1);
			protocolEncodeStream.Write(_iTimeStamp, 2);
			protocolEncodeStream.Write(_sVideoId, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_eType = _is.Read(_eType, 0, false);
			_eChannel = _is.Read(_eChannel, 1, false);
			_iTimeStamp = _is.Read(_iTimeStamp, 2, false);
			_sVideoId = _is.Read(_sVideoId, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_eType, "eType");
			protocolDisplayer.Display(_eChannel, "eChannel");
			protocolDisplayer.Display(_iTimeStamp, "iTimeStamp");
			protocolDisplayer.Display(_sVideoId, "sVideoId");
		}
	}
}
