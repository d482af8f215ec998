using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Quarterly bars: a quote of the same quarter updates the last bar, a later quarter opens a new one.
    /// </summary>
    public class QuarChartDataLoader : ChartDataLoader
    {
        public QuarChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration)
            : base(stockCode, lineType, restoration)
        {
        }

        protected override KlineUpdataType CheckUpdateType(DateTime lastTime, DateTime nowTime)
        {
            return KLineCycle.Check(lastTime, nowTime, d => d.Year * 10 + (d.Month - 1) / 3);
        }
    }
}
