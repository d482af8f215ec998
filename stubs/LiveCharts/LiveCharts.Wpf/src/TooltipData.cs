// Stand-in for LiveCharts.Wpf's TooltipData (LiveCharts 0.9, not served): what a tooltip shows.
using System;
using System.Collections.Generic;

namespace LiveCharts.Wpf
{
    public class TooltipData
    {
        public Func<double, string> XFormatter { get; set; }

        public Func<double, string> YFormatter { get; set; }

        public double? SharedValue { get; set; }

        public TooltipSelectionMode SelectionMode { get; set; }

        public List<DataPointViewModel> Points { get; set; }
    }
}
