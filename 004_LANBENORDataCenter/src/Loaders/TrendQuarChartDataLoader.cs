using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Intraday line over the trading days of the quarter (E_K_LINE_TYPE_TREND_QUAR), kept by the multi-day data of the intraday loader.
    /// </summary>
    public class TrendQuarChartDataLoader : TrendChartDataLoader
    {
        public TrendQuarChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration, DateTime? date = null)
            : base(stockCode, lineType, restoration, date)
        {
        }
    }
}
