/*
 * Holds an order number, a type code, a channel priority, a timestamp and a video id under numbers
 * 0 to 4, in that order for WriteTo, ReadFrom and Display alike. Its fields overlap VideoKey's,
 * but here number 0 goes to iOrder and number 1 to eType, so the same number maps to different
 * fields in the two types.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VideoOrderKey : ProtocolStruct
	{
		private int _iOrder;

		private int _eType;

		private int _iChannelPri;

		private int _iTimeStamp;

		/// <summary>
		/// Defaults to an empty string instead of null until set or read.
		/// </summary>
		private string _sVideoId = string.Empty;

		public int iOrder
		{
			get
			{
				return _iOrder;
			}
			set
			{
				_iOrder = value;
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

		public int iChannelPri
		{
			get
			{
				return _iChannelPri;
			}
			set
			{
				_iChannelPri = value;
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
			protocolEncodeStream.Write(_iOrder, 0);
			protocolEncodeStream.Write(_eType, 1);
			protocolEncodeStream.Write(_iChannelPri, 2);
			protocolEncodeStream.Write(_iTimeStamp, 3);
			protocolEncodeStream.Write(_sVideoId, 4);
		}

		/// <summary>
		/// Each Read passes the field's current value along with its number; the fields are read in
		/// the same order they are written.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_iOrder = _is.Read(_iOrder, 0, false);
			_eType = _is.Read(_eType, 1, false);
			_iChannelPri = _is.Read(_iChannelPri, 2, false);
			_iTimeStamp = _is.Read(_iTimeStamp, 3, false);
			_sVideoId = _is.Read(_sVideoId, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_iOrder, "iOrder");
			protocolDisplayer.Display(_eType, "eType");
			protocolDisplayer.Display(_iChannelPri, "iChannelPri");
			protocolDisplayer.Display(_iTimeStamp, "iTimeStamp");
			protocolDisplayer.Display(_sVideoId, "sVideoId");
		}
	}
}
