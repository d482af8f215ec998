/*
 * Wraps a dictionary from long keys to FeedUserDynamicCacheItem entries and sends it as one map
 * under tag 0. It has the same layout as FeedUserBaseCacheInfo.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
namespace LANBENOR.Model
{
	public sealed class FeedUserDynamicCacheInfo : ProtocolStruct
	{
		/// <summary>
		/// Null until assigned or read. Display passes the same label argument as the other two
		/// cache wrappers.
		/// </summary>
		private Dictionary<long, FeedUserDynamicCacheItem> dynamicItems;
		public Dictionary<long, FeedUserDynamicCacheItem> value
		{
			get
			{
				return this.dynamicItems;
			}
			set
			{
				this.dynamicItems = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write<long, FeedUserDynamicCacheItem>(this.value, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.value = _is.Read<long, FeedUserDynamicCacheItem>(this.value, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<long, FeedUserDynamicCacheItem>(this.value, l.ej(1628071876));
		}
	}
}
