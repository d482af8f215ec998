using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Weekly bars: a quote of the same week (Monday to Sunday) updates the last bar, a later week opens a new one.
    /// </summary>
    public class WeekChartDataLoader : ChartDataLoader
    {
        public WeekChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration)
            : base(stockCode, lineType, restoration)
        {
        }

        protected override KlineUpdataType CheckUpdateType(DateTime lastTime, DateTime nowTime)
        {
            return KLineCycle.FromCycle(UpdateTypeHandler.CheckUpdateType_WeekK(lastTime, nowTime));
        }
    }
}
