/*
 * Bundles a VideoGroupData header, a list of VideoData, a total count, the string sMoreUrl, a
 * sub-command number and a display-mode code. WriteTo, ReadFrom and Display handle them in one
 * order under numbers 0 to 5, and each field keeps its number in all three.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VideoRsp : ProtocolStruct
	{
		/// <summary>
		/// Null until set or read; ReadFrom fills it through the generic Read overload, unlike the
		/// scalar and list fields.
		/// </summary>
		private VideoGroupData _stVideoGroup;

		private List<VideoData> _vcVideoData;

		/// <summary>
		/// Kept separately from vcVideoData; nothing in this class ties it to the list's Count.
		/// </summary>
		private int _iTotal;

		private string _sMoreUrl = string.Empty;

		private int _iSubCmd;

		private int _eDisplayMode;

		public VideoGroupData stVideoGroup
		{
			get
			{
				return _stVideoGroup;
			}
			set
			{
				_stVideoGroup = value;
			}
		}

		public List<VideoData> vcVideoData
		{
			get
			{
				return _vcVideoData;
			}
			set
			{
				_vcVideoData = value;
			}
		}

		public int iTotal
		{
			get
			{
				return _iTotal;
			}
			set
			{
				_iTotal = value;
			}
		}

		public string sMoreUrl
		{
			get
			{
				return _sMoreUrl;
			}
			set
			{
				_sMoreUrl = value;
			}
		}

		public int iSubCmd
		{
			get
			{
				return _iSubCmd;
			}
			set
			{
				_iSubCmd = value;
			}
		}

		public int eDisplayMode
		{
			get
			{
				return _eDisplayMode;
			}
			set
			{
				_eDisplayMode = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_stVideoGroup, 0);
			protocolEncodeStream.Write(_vcVideoData, 1);
			protocolEncodeStream.Write(_iTotal, 2);
			protocolEncodeStream.Write(_sMoreUrl, 3);
			protocolEncodeStream.Write(_iSubCmd, 4);
			protocolEncodeStream.Write(_eDisplayMode, 5);
		}

		/// <summary>
		/// The header is decoded first and the display mode last, the same order WriteTo uses;
		/// adding a field needs the same unused number in WriteTo, ReadFrom and Display.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_stVideoGroup = _is.Read<VideoGroupData>(0, false);
			_vcVideoData = _is.Read(_vcVideoData, 1, false);
			_iTotal = _is.Read(_iTotal, 2, false);
			_sMoreUrl = _is.Read(_sMoreUrl, 3, false);
			_iSubCmd = _is.Read(_iSubCmd, 4, false);
			_eDisplayMode = _is.Read(_eDisplayMode, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_stVideoGroup, "stVideoGroup");
			protocolDisplayer.Display(_vcVideoData, "vcVideoData");
			protocolDisplayer.Display(_iTotal, "iTotal");
			protocolDisplayer.Display(_sMoreUrl, "sMoreUrl");
			protocolDisplayer.Display(_iSubCmd, "iSubCmd");
			protocolDisplayer.Display(_eDisplayMode, "eDisplayMode");
		}
	}
}
