/*
 * Holds a name and a list of SecPortraitUpdowns entries and serializes them under tags 0 and 1;
 * SecPortraitMarket nests several of these.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class SecPortraitIndustry : ProtocolStruct
	{
		/// <summary>
		/// Starts as an empty string, not null, while the list below starts null until it is set or
		/// read.
		/// </summary>
		private string name = string.Empty;

		private List<SecPortraitUpdowns> updowns;

		public string sName
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public List<SecPortraitUpdowns> vtUpdowns
		{
			get
			{
				return this.updowns;
			}
			set
			{
				this.updowns = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStreamThi = new ProtocolEncodeStream(es);
			protocolEncodeStreamThi.Write(this.sName, 0);
			protocolEncodeStreamThi.Write<SecPortraitUpdowns>(this.vtUpdowns, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Tag order matches WriteTo, with the name at 0 and the list at 1; each call passes
			// the current field value along with the tag.
			this.sName = _is.Read(this.sName, 0, false);
			this.vtUpdowns = _is.Read<SecPortraitUpdowns>(this.vtUpdowns, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayerThi = new ProtocolDisplayer(_os, _level);
			protocolDisplayerThi.Display(this.sName, "sName");
			protocolDisplayerThi.Display<SecPortraitUpdowns>(this.vtUpdowns, "vtUpdowns");
		}
	}
}
