/*
 * Orders ChartItems by Date.Ticks ascending, returning 1, -1 or 0.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    public sealed class GtChartItemComparer : IComparer<ChartItem>
    {
        public GtChartItemComparer()
        {

        }


        public int Compare(ChartItem x, ChartItem y)
        {
            if (x != null && y != null)
            {
                var xTicks = x.Date.Ticks;
                var yTicks = y.Date.Ticks;
                if (xTicks > yTicks)
                {
                    return 1;
                }
                else if (xTicks < yTicks)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }

            // Whenever either argument is null the result is -1, so Compare(null, null),
            // Compare(x, null) and Compare(null, y) all report the first argument as smaller.
            return -1;
        }

    }
}
