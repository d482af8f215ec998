using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Intraday line of a past day: built like the live intraday line, with no push subscription (ChartDataHandler subscribes only the current day).
    /// </summary>
    public class TickTrendChartDataLoader : TrendChartDataLoader
    {
        public TickTrendChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration, DateTime? date = null)
            : base(stockCode, lineType, restoration, date)
        {
        }
    }
}
