/*
 * Wraps one dictionary from string keys to SecPortraitMarket values and writes, reads and displays
 * it as a single map field under tag 0, so each market's nested industries travel with it.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class SecPortraitCacheInfo : ProtocolStruct
	{
		/// <summary>
		/// Null until it is assigned or read.
		/// </summary>
		private Dictionary<string, SecPortraitMarket> markets;

		public Dictionary<string, SecPortraitMarket> value
		{
			get
			{
				return this.markets;
			}
			set
			{
				this.markets = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write<string, SecPortraitMarket>(this.value, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.value = _is.Read<string, SecPortraitMarket>(this.value, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<string, SecPortraitMarket>(this.value, "value");
		}
	}
}
