/*
 * Holds a list of VideoInfo entries plus an integer total, each handled under a fixed number (list
 * 0, total 1) that WriteTo, ReadFrom and Display all follow in the same order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VideoInfoListRsp : ProtocolStruct
	{
		/// <summary>
		/// Starts as null; it is filled only by the setter or by ReadFrom.
		/// </summary>
		private List<VideoInfo> _vtVideoInfo;

		/// <summary>
		/// Stored apart from the list, so nothing here keeps it equal to the list's Count.
		/// </summary>
		private int _iTotalCount;

		public List<VideoInfo> vtVideoInfo
		{
			get
			{
				return _vtVideoInfo;
			}
			set
			{
				_vtVideoInfo = value;
			}
		}

		public int iTotalCount
		{
			get
			{
				return _iTotalCount;
			}
			set
			{
				_iTotalCount = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_vtVideoInfo, 0);
			protocolEncodeStream.Write(_iTotalCount, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_vtVideoInfo = _is.Read(_vtVideoInfo, 0, false);
			_iTotalCount = _is.Read(_iTotalCount, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_vtVideoInfo, "vtVideoInfo");
			protocolDisplayer.Display(_iTotalCount, "iTotalCount");
		}
	}
}
