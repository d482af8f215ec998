/*
 * Carries a list of HotStockDesc entries, exposed through a property named value, as a single
 * field under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtGoldenStockCacheInfo : ProtocolStruct
	{
		public DtGoldenStockCacheInfo()
		{
		}
		private List<HotStockDesc> stocks;
		/// <summary>
		/// Because the property is called value, inside its setter the bare word value is the
		/// assigned argument, while this.value in the methods below means this property.
		/// </summary>
		public List<HotStockDesc> value
		{
			get
			{
				return this.stocks;
			}
			set
			{
				this.stocks = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write<HotStockDesc>(this.value, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.value = _is.Read<HotStockDesc>(this.value, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display<HotStockDesc>(this.value, "value");
		}
	}
}
