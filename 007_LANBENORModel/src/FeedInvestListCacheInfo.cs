/*
 * Wraps a dictionary from int keys to lists of FeedUserBaseInfo and sends it as one map under tag
 * 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
namespace LANBENOR.Model
{
	public sealed class FeedInvestListCacheInfo : ProtocolStruct
	{
		private Dictionary<int, List<FeedUserBaseInfo>> investLists;
		public Dictionary<int, List<FeedUserBaseInfo>> value
		{
			get
			{
				return this.investLists;
			}
			set
			{
				// Inside this setter, value is the setter's implicit parameter, not the property
				// that is also named value. Elsewhere in the class, this.value refers to the
				// property.
				this.investLists = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write<int, List<FeedUserBaseInfo>>(this.value, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.value = _is.Read<int, List<FeedUserBaseInfo>>(this.value, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<int, List<FeedUserBaseInfo>>(this.value, l.ej(1628071876));
		}
	}
}
