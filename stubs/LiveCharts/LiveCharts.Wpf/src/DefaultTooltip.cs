// Stand-in for LiveCharts.Wpf's DefaultTooltip (LiveCharts 0.9, not served): a plain tooltip listing the points' values.
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;

namespace LiveCharts.Wpf
{
    public class DefaultTooltip : UserControl, IChartTooltip
    {
        private TooltipData _data;

        public TooltipData Data
        {
            get { return _data; }
            set
            {
                _data = value;
                // Shows only the Y values as text; LiveCharts adds each series' title and colour.
                Content = value?.Points == null ? null
                    : string.Join("\n", value.Points.Select(p => (value.YFormatter ?? (y => y.ToString()))(p.ChartPoint.Y)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Data)));
            }
        }

        public TooltipSelectionMode? SelectionMode { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
