using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Intraday line over the trading days of the year (E_K_LINE_TYPE_TREND_YEAR), kept by the multi-day data of the intraday loader.
    /// </summary>
    public class TrendYearChartDataLoader : TrendChartDataLoader
    {
        public TrendYearChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration, DateTime? date = null)
            : base(stockCode, lineType, restoration, date)
        {
        }
    }
}
