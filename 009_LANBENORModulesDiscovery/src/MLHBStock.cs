/*
 * One listed stock row of the dragon-tiger list, filled by SetData from a stock-list item.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 龙虎榜上榜个股（列表行）：由 LHBStockListItem 填充；金额原值为元，表格按万元显示
    /// </summary>
    public class MLHBStock : ViewModelBase
    {
        public string SecCode { get; set; }

        public string StockCode { get; set; }

        public string StockName { get; set; }

        public float LastPrice { get; set; }

        public double ChgPct { get; set; }

        public int ReasonType { get; set; }

        public double TotalAmount { get; set; }

        /// <summary>
        /// 净买入（万元，两位小数）
        /// </summary>
        public string NetBuyAmount { get; set; }

        public void SetData(LHBStockListItem item)
        {
            SecCode = item.sDtSecCode;
            // The short code is derived from the full security code, so the two always describe
            // the same stock.
            StockCode = ComponetConvert.GetStockCode(item.sDtSecCode);
            StockName = item.sSecName;
            LastPrice = item.fNow;
            ChgPct = item.dRise;
            ReasonType = item.eReasonType;
            // The total amount stays a raw number, while net buy below becomes display text.
            TotalAmount = item.dTotalAmount;
            // For example, a net buy of -2500000 becomes "-250.00".
            NetBuyAmount = (item.dNetBuyAmount / 10000).ToString("F2");
        }
    }
}
