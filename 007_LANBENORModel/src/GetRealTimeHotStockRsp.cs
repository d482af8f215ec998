/*
 * Response message holding one list of RealTimeStockItem. The list is written and read as a single
 * field under tag 0 and printed under the name vItem.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetRealTimeHotStockRsp : ProtocolStruct
	{
		private List<RealTimeStockItem> items;
		public List<RealTimeStockItem> vItem
		{
			get
			{
				return items;
			}
			set
			{
				items = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write<RealTimeStockItem>(vItem, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The list field starts null. Read receives it along with tag 0, and its result
			// becomes the new vItem.
			vItem = _is.Read<RealTimeStockItem>(vItem, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<RealTimeStockItem>(vItem, "vItem");
		}
	}
}
