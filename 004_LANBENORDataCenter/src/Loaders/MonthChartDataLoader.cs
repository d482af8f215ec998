using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Monthly bars: a quote of the same month updates the last bar, a later month opens a new one.
    /// </summary>
    public class MonthChartDataLoader : ChartDataLoader
    {
        public MonthChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration)
            : base(stockCode, lineType, restoration)
        {
        }

        protected override KlineUpdataType CheckUpdateType(DateTime lastTime, DateTime nowTime)
        {
            return KLineCycle.FromCycle(UpdateTypeHandler.CheckUpdateType_Month(lastTime, nowTime));
        }
    }
}
