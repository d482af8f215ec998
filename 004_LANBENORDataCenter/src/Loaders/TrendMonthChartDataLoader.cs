using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Intraday line over the trading days of the month (E_K_LINE_TYPE_TREND_MONTH), kept by the multi-day data of the intraday loader.
    /// </summary>
    public class TrendMonthChartDataLoader : TrendChartDataLoader
    {
        public TrendMonthChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration, DateTime? date = null)
            : base(stockCode, lineType, restoration, date)
        {
        }
    }
}
