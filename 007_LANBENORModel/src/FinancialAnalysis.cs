/*
 * Protocol struct carrying one stock's financial figures as ready-to-show text. It holds per-share
 * values and return, revenue and profit, three growth rates, the balance sheet totals with
 * leverage, three cash flows and the report date. WriteTo, ReadFrom and Display walk the same
 * seventeen fields in the same order. Each field is tied to a fixed tag, so the three methods must
 * agree.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Key financial figures of one stock as display text (FinanceRsp tag 1): per-share figures, growth, balance sheet,
    /// cash flows and the report date, tagged 0 to 16 in that order.
    /// </summary>
    public sealed class FinancialAnalysis : ProtocolStruct
    {
        /// <summary>
        /// Every field is text and starts empty, so a figure that never arrives serializes and
        /// displays as an empty string, not null.
        /// </summary>
        public string sEPS { get; set; } = string.Empty;

        public string sBVPS { get; set; } = string.Empty;

        public string sROE { get; set; } = string.Empty;

        public string sGrossRevenue { get; set; } = string.Empty;

        public string sOperatingProfit { get; set; } = string.Empty;

        public string sNetProfit { get; set; } = string.Empty;

        /// <summary>
        /// The growth figures sit at tags 6 to 8: revenue, profit and net.
        /// </summary>
        public string sBusinessRevenueGrowth { get; set; } = string.Empty;

        public string sProfitGrowth { get; set; } = string.Empty;

        public string sNetGrowth { get; set; } = string.Empty;

        /// <summary>
        /// The balance sheet figures take tags 9 to 11, and sLEV follows at tag 12.
        /// </summary>
        public string sTotalAssets { get; set; } = string.Empty;

        public string sTotalLiabilities { get; set; } = string.Empty;

        public string sTotalEquities { get; set; } = string.Empty;

        public string sLEV { get; set; } = string.Empty;

        /// <summary>
        /// The cash flow figures take tags 13 to 15: operating, investment and financing.
        /// </summary>
        public string sOperationalCashFlow { get; set; } = string.Empty;

        public string sInvestmentCashFlows { get; set; } = string.Empty;

        public string sFinancingCashFlows { get; set; } = string.Empty;

        /// <summary>
        /// The report date is the last tag, 16; a new field needs an unused tag in both WriteTo and
        /// ReadFrom, plus an entry in Display.
        /// </summary>
        public string sUpdateTime { get; set; } = string.Empty;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Wraps the given stream in a fresh encoder and writes fields strictly by tag, from 0
            // to 16.
            var os = new ProtocolEncodeStream(es);
            os.Write(this.sEPS, 0);
            os.Write(this.sBVPS, 1);
            os.Write(this.sROE, 2);
            os.Write(this.sGrossRevenue, 3);
            os.Write(this.sOperatingProfit, 4);
            os.Write(this.sNetProfit, 5);
            os.Write(this.sBusinessRevenueGrowth, 6);
            os.Write(this.sProfitGrowth, 7);
            os.Write(this.sNetGrowth, 8);
            os.Write(this.sTotalAssets, 9);
            os.Write(this.sTotalLiabilities, 10);
            os.Write(this.sTotalEquities, 11);
            os.Write(this.sLEV, 12);
            os.Write(this.sOperationalCashFlow, 13);
            os.Write(this.sInvestmentCashFlows, 14);
            os.Write(this.sFinancingCashFlows, 15);
            os.Write(this.sUpdateTime, 16);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each field is read from the same tag WriteTo used. A mismatch would store one figure
            // under another's name; for example, reading tag 5 into sOperatingProfit would put net
            // profit there.
            this.sEPS = _is.Read(this.sEPS, 0, false);
            this.sBVPS = _is.Read(this.sBVPS, 1, false);
            this.sROE = _is.Read(this.sROE, 2, false);
            this.sGrossRevenue = _is.Read(this.sGrossRevenue, 3, false);
            this.sOperatingProfit = _is.Read(this.sOperatingProfit, 4, false);
            this.sNetProfit = _is.Read(this.sNetProfit, 5, false);
            this.sBusinessRevenueGrowth = _is.Read(this.sBusinessRevenueGrowth, 6, false);
            this.sProfitGrowth = _is.Read(this.sProfitGrowth, 7, false);
            this.sNetGrowth = _is.Read(this.sNetGrowth, 8, false);
            this.sTotalAssets = _is.Read(this.sTotalAssets, 9, false);
            this.sTotalLiabilities = _is.Read(this.sTotalLiabilities, 10, false);
            this.sTotalEquities = _is.Read(this.sTotalEquities, 11, false);
            this.sLEV = _is.Read(this.sLEV, 12, false);
            this.sOperationalCashFlow = _is.Read(this.sOperationalCashFlow, 13, false);
            this.sInvestmentCashFlows = _is.Read(this.sInvestmentCashFlows, 14, false);
            this.sFinancingCashFlows = _is.Read(this.sFinancingCashFlows, 15, false);
            this.sUpdateTime = _is.Read(this.sUpdateTime, 16, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Lists the fields in tag order under their property names into the given builder at
            // the given level.
            var ds = new ProtocolDisplayer(_os, _level);
            ds.Display(this.sEPS, "sEPS");
            ds.Display(this.sBVPS, "sBVPS");
            ds.Display(this.sROE, "sROE");
            ds.Display(this.sGrossRevenue, "sGrossRevenue");
            ds.Display(this.sOperatingProfit, "sOperatingProfit");
            ds.Display(this.sNetProfit, "sNetProfit");
            ds.Display(this.sBusinessRevenueGrowth, "sBusinessRevenueGrowth");
            ds.Display(this.sProfitGrowth, "sProfitGrowth");
            ds.Display(this.sNetGrowth, "sNetGrowth");
            ds.Display(this.sTotalAssets, "sTotalAssets");
            ds.Display(this.sTotalLiabilities, "sTotalLiabilities");
            ds.Display(this.sTotalEquities, "sTotalEquities");
            ds.Display(this.sLEV, "sLEV");
            ds.Display(this.sOperationalCashFlow, "sOperationalCashFlow");
            ds.Display(this.sInvestmentCashFlows, "sInvestmentCashFlows");
            ds.Display(this.sFinancingCashFlows, "sFinancingCashFlows");
            ds.Display(this.sUpdateTime, "sUpdateTime");
        }
    }
}
