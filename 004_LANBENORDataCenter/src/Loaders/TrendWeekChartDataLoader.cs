using LANBENOR.Model;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Intraday line over a week (E_K_LINE_TYPE_TREND_WEEK): the last 5 trading days, each day's minutes from GetRtMinEx.
    /// </summary>
    public class TrendWeekChartDataLoader : TrendChartDataLoader
    {
        /// <summary>Trading days the line covers.</summary>
        public const int Days = 5;

        public TrendWeekChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration, DateTime? date = null)
            : base(stockCode, lineType, restoration, date)
        {
        }

        public override List<StockItem> LoadData(int? count = null)
        {
            if (this.LoadStatus == LoadStatusEnum.Success)
            {
                return this.Data;
            }
            return this.LoadRtMinDays(QuoteCore.GetRtMinEx(this.StockCode, Days, 0, string.Empty));
        }
    }
}
