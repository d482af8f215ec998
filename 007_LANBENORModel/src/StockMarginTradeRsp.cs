/*
 * Response for one security code. It holds the industry name, a list of dated margin-trade
 * records, two IndustryRank structures and a float percentage under tags 0 to 5. WriteTo, ReadFrom
 * and Display handle them in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class StockMarginTradeRsp : ProtocolStruct
	{
		public StockMarginTradeRsp()
		{
		}

		public string sDtSecCode
		{
			get
			{
				return _dtSecCode;
			}
			set
			{
				_dtSecCode = value;
			}
		}

		public string sIndustry
		{
			get
			{
				return _industry;
			}
			set
			{
				_industry = value;
			}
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

		public IndustryRank stBalanceRank
		{
			get
			{
				return _balanceRank;
			}
			set
			{
				_balanceRank = value;
			}
		}

		public IndustryRank stBuyValueRank
		{
			get
			{
				return _buyValueRank;
			}
			set
			{
				_buyValueRank = value;
			}
		}

		public float fBuyPercent
		{
			get
			{
				return _buyPercent;
			}
			set
			{
				_buyPercent = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(sDtSecCode, 0);
			protocolEncodeStream.Write(sIndustry, 1);
			protocolEncodeStream.Write<StockDateMarginTrade>(vtStockDateMarginTrade, 2);
			// The two rank structures are written as nested protocol structs under their own tags,
			// 3 and 4.
			protocolEncodeStream.Write(stBalanceRank, 3);
			protocolEncodeStream.Write(stBuyValueRank, 4);
			protocolEncodeStream.Write(fBuyPercent, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sDtSecCode = _is.Read(sDtSecCode, 0, false);
			sIndustry = _is.Read(sIndustry, 1, false);
			vtStockDateMarginTrade = _is.Read<StockDateMarginTrade>(vtStockDateMarginTrade, 2, false);
			// The rank structs are read by type and tag alone, like the user info in the request
			// types, while the strings, list and float pass their current value along with the
			// tag.
			stBalanceRank = _is.Read<IndustryRank>(3, false);
			stBuyValueRank = _is.Read<IndustryRank>(4, false);
			fBuyPercent = _is.Read(fBuyPercent, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(sDtSecCode, "sDtSecCode");
			protocolDisplayer.Display(sIndustry, "sIndustry");
			protocolDisplayer.Display<StockDateMarginTrade>(vtStockDateMarginTrade, "vtStockDateMarginTrade");
			protocolDisplayer.Display<IndustryRank>(stBalanceRank, "stBalanceRank");
			protocolDisplayer.Display<IndustryRank>(stBuyValueRank, "stBuyValueRank");
			protocolDisplayer.Display(fBuyPercent, "fBuyPercent");
		}

		/// <summary>
		/// The strings start empty, the list and both ranks start null, and the percentage starts
		/// at 0.
		/// </summary>
		private string _dtSecCode = string.Empty;

		private string _industry = string.Empty;

		private List<StockDateMarginTrade> _stockDateMarginTrades;

		private IndustryRank _balanceRank;

		private IndustryRank _buyValueRank;

		private float _buyPercent;
	}
}
