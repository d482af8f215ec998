/*
 * Response holding a single list of StockDateMarginTrade records under tag 0. Encoding, decoding
 * and display each handle only that list.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class StockMarginTradeListRsp : ProtocolStruct
	{
		public StockMarginTradeListRsp()
		{
		}

		public List<StockDateMarginTrade> vtStockDateMarginTrade
		{
			get
			{
				return _stockDateMarginTrades;
			}
			set
			{
				_stockDateMarginTrades = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write<StockDateMarginTrade>(vtStockDateMarginTrade, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vtStockDateMarginTrade = _is.Read<StockDateMarginTrade>(vtStockDateMarginTrade, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<StockDateMarginTrade>(vtStockDateMarginTrade, "vtStockDateMarginTrade");
		}

		/// <summary>
		/// Null until it is assigned or decoded.
		/// </summary>
		private List<StockDateMarginTrade> _stockDateMarginTrades;
	}
}
