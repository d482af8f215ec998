/*
 * Orders chart items by Date, earliest first; if either item is null it returns -1 without
 * comparing.
 */
using LANBENOR.Model;
using System.Collections.Generic;

namespace LANBENOR.ChartControls
{
    public class ChartItemComparer : IComparer<ChartItem>
    {
        public int Compare(ChartItem x, ChartItem y)
        {
            if (x != null && y != null)
            {
                return x.Date.CompareTo(y.Date);
            }

            return -1;
        }
    }
}
