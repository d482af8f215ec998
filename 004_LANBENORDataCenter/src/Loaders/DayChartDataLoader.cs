using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Daily bars: a quote of the same day updates the last bar, a later day opens a new one.
    /// </summary>
    public class DayChartDataLoader : ChartDataLoader
    {
        public DayChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration)
            : base(stockCode, lineType, restoration)
        {
        }

        protected override KlineUpdataType CheckUpdateType(DateTime lastTime, DateTime nowTime)
        {
            return KLineCycle.Check(lastTime, nowTime, d => d.Year * 10000 + d.Month * 100 + d.Day);
        }
    }
}
