using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Intraday line over the trading days of the week (E_K_LINE_TYPE_TREND_WEEK), kept by the multi-day data of the intraday loader.
    /// </summary>
    public class TrendWeekChartDataLoader : TrendChartDataLoader
    {
        public TrendWeekChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration, DateTime? date = null)
            : base(stockCode, lineType, restoration, date)
        {
        }
    }
}
