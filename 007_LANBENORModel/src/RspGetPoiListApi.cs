/*
 * Carries a user location, a total count and a list of PoiInfo entries as a protocol struct. They
 * are encoded at indexes 0 to 2, decoded at the same indexes, and printed under labels from l.ej.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RspGetPoiListApi : ProtocolStruct
	{
		/// <summary>
		/// There is no constructor, so the location and the list start null and the count starts at
		/// 0.
		/// </summary>
		private GPS userLocation;

		private int totalNum;

		private List<PoiInfo> poiList;

		public GPS stUsrLoc
		{
			get
			{
				return this.userLocation;
			}
			set
			{
				this.userLocation = value;
			}
		}

		public int iTotalNum
		{
			get
			{
				return this.totalNum;
			}
			set
			{
				this.totalNum = value;
			}
		}

		public List<PoiInfo> vPoiList
		{
			get
			{
				return this.poiList;
			}
			set
			{
				this.poiList = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.stUsrLoc, 0);
			// iTotalNum is encoded on its own; nothing here ties it to the number of entries in
			// vPoiList.
			protocolEncodeStream.Write(this.iTotalNum, 1);
			protocolEncodeStream.Write<PoiInfo>(this.vPoiList, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// All three reads pass true as the last argument, where the risk structs pass false.
			this.stUsrLoc = _is.Read<GPS>(0, true);
			this.iTotalNum = _is.Read(this.iTotalNum, 1, true);
			this.vPoiList = _is.Read<PoiInfo>(this.vPoiList, 2, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<GPS>(this.stUsrLoc, l.ej(1628121325));
			protocolDisplayer.Display(this.iTotalNum, l.ej(1628059806));
			protocolDisplayer.Display<PoiInfo>(this.vPoiList, l.ej(1628121310));
		}
	}
}
