using LANBENOR.Model;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Intraday line over a quarter (E_K_LINE_TYPE_TREND_QUAR): the last 60 trading days (three months), each day's minutes from GetRtMinEx.
    /// </summary>
    public class TrendQuarChartDataLoader : TrendChartDataLoader
    {
        /// <summary>Trading days the line covers.</summary>
        public const int Days = 60;

        public TrendQuarChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration, DateTime? date = null)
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
