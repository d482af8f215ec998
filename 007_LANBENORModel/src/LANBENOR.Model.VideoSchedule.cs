/*
 * Describes one schedule entry: a channel code, a date string, a type code, a video key, a list of
 * VideoDetail and a VideoChannelDesc, under numbers 0 to 5. WriteTo, ReadFrom and Display all
 * visit them in that order. VodSchedule nests these inside a two-level dictionary.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VideoSchedule : ProtocolStruct
	{
		private int _eChannel;

		/// <summary>
		/// The date is kept as a plain string, so its format is whatever the sender wrote; nothing
		/// here parses or checks it.
		/// </summary>
		private string _sDate = string.Empty;

		private int _eType;

		private string _sVideoKey = string.Empty;

		/// <summary>
		/// Null until set or read, as is _stChannel; only the two strings start non-null.
		/// </summary>
		private List<VideoDetail> _vtVideoDetail;

		private VideoChannelDesc _stChannel;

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

		public string sDate
		{
			get
			{
				return _sDate;
			}
			set
			{
				_sDate = value;
			}
		}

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

		public string sVideoKey
		{
			get
			{
				return _sVideoKey;
			}
			set
			{
				_sVideoKey = value;
			}
		}

		public List<VideoDetail> vtVideoDetail
		{
			get
			{
				return _vtVideoDetail;
			}
			set
			{
				_vtVideoDetail = value;
			}
		}

		public VideoChannelDesc stChannel
		{
			get
			{
				return _stChannel;
			}
			set
			{
				_stChannel = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_eChannel, 0);
			protocolEncodeStream.Write(_sDate, 1);
			protocolEncodeStream.Write(_eType, 2);
			protocolEncodeStream.Write(_sVideoKey, 3);
			protocolEncodeStream.Write(_vtVideoDetail, 4);
			protocolEncodeStream.Write(_stChannel, 5);
		}

		/// <summary>
		/// Scalars and strings are read by passing their current value with the number, while the
		/// channel descriptor at number 5 uses the generic form; every number here must stay equal
		/// to the one in WriteTo.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_eChannel = _is.Read(_eChannel, 0, false);
			_sDate = _is.Read(_sDate, 1, false);
			_eType = _is.Read(_eType, 2, false);
			_sVideoKey = _is.Read(_sVideoKey, 3, false);
			_vtVideoDetail = _is.Read(_vtVideoDetail, 4, false);
			_stChannel = _is.Read<VideoChannelDesc>(5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_eChannel, "eChannel");
			protocolDisplayer.Display(_sDate, "sDate");
			protocolDisplayer.Display(_eType, "eType");
			protocolDisplayer.Display(_sVideoKey, "sVideoKey");
			protocolDisplayer.Display(_vtVideoDetail, "vtVideoDetail");
			protocolDisplayer.Display(_stChannel, "stChannel");
		}
	}
}
