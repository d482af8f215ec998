/*
 * Provides a LiveCharts tooltip control that binds to itself. The chart sets Data and
 * SelectionMode through IChartTooltip, and setting Data raises PropertyChanged so the XAML
 * bindings refresh. RecentToolTipVm is a separate holder for one tooltip's date, limit-up count,
 * constituents, four optional content lines with their visibility flags, and display switches.
 */
using LANBENOR.Utility;
using LiveCharts;
using LiveCharts.Wpf;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// Interaction logic for RecentToolTip.xaml
    /// </summary>
    public partial class RecentLimitUpToolTip : UserControl, IChartTooltip, INotifyPropertyChanged
    {
        private TooltipData _data;
        private TooltipSelectionMode? _selectionMode;

        public RecentLimitUpToolTip()
        {
            InitializeComponent();
            // Points the XAML bindings at this control's own properties, such as Data.
            DataContext = this;
        }
        
        public TooltipData Data
        {
            get { return _data; }
            set
            {
                _data = value;

                if (_data != null && !ObjectExtensions.IsNull(_data.Points))
                {
                    DataPointViewModel vm = _data.Points.FirstOrDefault();
                    if (vm != null)
                    {
                        var model = vm.ChartPoint.Instance;
                    }
                }

                // Raised on every set, including null, so the tooltip redraws whenever the chart
                // supplies new points.
                OnPropertyChanged(nameof(Data));
            }
        }

        public TooltipSelectionMode? SelectionMode
        {
            get { return _selectionMode; }
            set { _selectionMode = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }
    }

    /// <summary>
    /// Its setters raise no change notification, so a view bound to it shows changed values only
    /// after it is bound again.
    /// </summary>
    public class RecentToolTipVm
    {
        public string Date { get; set; }
        public int LimitStockCount { get; set; }
        public string ConstituentStock { get; set; }

        public bool FirstCanShow { get; set; }
        public string FirstContent{ get; set; }
        public bool SecondCanShow { get; set; }
        public string SecondContent { get; set; }
        public bool ThirdCanShow { get; set; }
        public string ThirdContent { get; set; }
        public bool FourthCanShow { get; set; }
        public string FourthContent { get; set; }

        public bool IsShowNoDataTip { get; set; }

        public bool IsShowDots { get; set; }

        public bool IsLight { get; set; }

    }
}
