using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Intraday line of a past day (CurrentDate): that day's minutes from GetRtMinEx, with no push subscription (ChartDataHandler subscribes only the current day).
    /// </summary>
    public class TickTrendChartDataLoader : TrendChartDataLoader
    {
        public TickTrendChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration, DateTime? date = null)
            : base(stockCode, lineType, restoration, date)
        {
        }

        public override List<StockItem> LoadData(int? count = null)
        {
            if (this.LoadStatus == LoadStatusEnum.Success)
            {
                return this.Data;
            }
            var day = (this.CurrentDate ?? Singleton<QuoteTimeManager>.Instance.ServerTime).ToString("yyyyMMdd");
            var days = QuoteCore.GetRtMinEx(this.StockCode, 1, 0, day);
            return this.LoadRtMinDays(days?.FindAll(d => d.sDate == day));
        }
    }
}
