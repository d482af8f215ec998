using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Yearly bars: a quote of the same year updates the last bar, a later year opens a new one.
    /// </summary>
    public class YearChartDataLoader : ChartDataLoader
    {
        public YearChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration)
            : base(stockCode, lineType, restoration)
        {
        }

        protected override KlineUpdataType CheckUpdateType(DateTime lastTime, DateTime nowTime)
        {
            return KLineCycle.Check(lastTime, nowTime, d => d.Year);
        }
    }
}
