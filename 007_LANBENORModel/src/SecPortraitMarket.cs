/*
 * Groups three single SecPortraitIndustry records, a description string and a list of further
 * SecPortraitIndustry records, and is the value type stored per key in SecPortraitCacheInfo.
 * WriteTo and ReadFrom walk the five fields with tags 0 to 4 in the same order, and the nested
 * industries carry their own tagged fields and SecPortraitUpdowns lists. Display labels each field
 * with its property name.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class SecPortraitMarket : ProtocolStruct
	{
		private SecPortraitIndustry stockUpdowns;

		private SecPortraitIndustry indexUpdowns;

		private SecPortraitIndustry plateUpdowns;

		private string desc = string.Empty;

		/// <summary>
		/// Separate from plateUpdowns: that field holds one industry record and this one holds a
		/// list of them, and they use different tags (2 and 4).
		/// </summary>
		private List<SecPortraitIndustry> plateUpdownsList;

		public SecPortraitIndustry stStockUpdowns
		{
			get
			{
				return this.stockUpdowns;
			}
			set
			{
				this.stockUpdowns = value;
			}
		}

		public SecPortraitIndustry stIndexUpdowns
		{
			get
			{
				return this.indexUpdowns;
			}
			set
			{
				this.indexUpdowns = value;
			}
		}

		public SecPortraitIndustry stPlateUpdowns
		{
			get
			{
				return this.plateUpdowns;
			}
			set
			{
				this.plateUpdowns = value;
			}
		}

		public string sDesc
		{
			get
			{
				return this.desc;
			}
			set
			{
				this.desc = value;
			}
		}

		public List<SecPortraitIndustry> vPlateUpdowns
		{
			get
			{
				return this.plateUpdownsList;
			}
			set
			{
				this.plateUpdownsList = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStreamThi = new ProtocolEncodeStream(es);
			protocolEncodeStreamThi.Write(this.stStockUpdowns, 0);
			protocolEncodeStreamThi.Write(this.stIndexUpdowns, 1);
			protocolEncodeStreamThi.Write(this.stPlateUpdowns, 2);
			protocolEncodeStreamThi.Write(this.sDesc, 3);
			protocolEncodeStreamThi.Write<SecPortraitIndustry>(this.vPlateUpdowns, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The three single records are read by type and tag only, with no current value
			// passed, unlike the string and the list below.
			this.stStockUpdowns = _is.Read<SecPortraitIndustry>(0, false);
			this.stIndexUpdowns = _is.Read<SecPortraitIndustry>(1, false);
			this.stPlateUpdowns = _is.Read<SecPortraitIndustry>(2, false);
			this.sDesc = _is.Read(this.sDesc, 3, false);
			this.vPlateUpdowns = _is.Read<SecPortraitIndustry>(this.vPlateUpdowns, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayerThi = new ProtocolDisplayer(_os, _level);
			protocolDisplayerThi.Display<SecPortraitIndustry>(this.stStockUpdowns, "stStockUpdowns");
			protocolDisplayerThi.Display<SecPortraitIndustry>(this.stIndexUpdowns, "stIndexUpdowns");
			protocolDisplayerThi.Display<SecPortraitIndustry>(this.stPlateUpdowns, "stPlateUpdowns");
			protocolDisplayerThi.Display(this.sDesc, "sDesc");
			protocolDisplayerThi.Display<SecPortraitIndustry>(this.vPlateUpdowns, "vPlateUpdowns");
		}
	}
}
