/*
 * Response holding one list of StockData under tag 0; each element is encoded, decoded and
 * displayed through the list overloads of Write, Read and Display.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RegionSelectionStockResp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Null by default; a response that has not been decoded or filled in holds no list at all.
		/// </summary>
		private System.Collections.Generic.List<StockData> stockList;
		public RegionSelectionStockResp()
		{
		}
		public System.Collections.Generic.List<StockData> vtStockList
		{
			get
			{
				return this.stockList;
			}
			set
			{
				this.stockList = value;
			}
		}
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			new LANBENOR.Core.Protocol.ProtocolEncodeStream(es).Write<StockData>(this.vtStockList, 0);
		}
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			// The current list is passed in and the returned list is stored back in its place.
			this.vtStockList = _is.Read<StockData>(this.vtStockList, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level).Display<StockData>(this.vtStockList, l.ej(1628115634));
		}
	}
}
