/*
 * Provides a tooltip control and two converters for LiveCharts charts. The control is its own
 * DataContext, so its XAML binds to Data and SelectionMode. The converters turn tooltip data or a
 * chart point into display text.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Effects;
using LANBENOR.Utility;
using LiveCharts;
using LiveCharts.Wpf;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// FinancialTooltip.xaml 的交互逻辑
    /// </summary>
    public partial class FinancialTooltip:UserControl, IChartTooltip, INotifyPropertyChanged
	{
        public FinancialTooltip()
        {
            this.InitializeComponent();
            // Makes the tooltip's own properties the binding source.
            DataContext = this;
        }

        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register("SelectionMode", typeof(TooltipSelectionMode?), typeof(FinancialTooltip), new PropertyMetadata(null));
        /// <summary>
        /// Gives every instance a default padding and a light drop shadow unless they are set
        /// locally.
        /// </summary>
        static FinancialTooltip()
        {
            PaddingProperty.OverrideMetadata(typeof(FinancialTooltip), new FrameworkPropertyMetadata(new Thickness(10, 5, 10, 5)));
            EffectProperty.OverrideMetadata(typeof(FinancialTooltip), new FrameworkPropertyMetadata(new DropShadowEffect
            {
                BlurRadius = 3,
                Color = Color.FromRgb(50, 50, 50),
                Opacity = .2
            }));
        }
        #region IChartTooltip Props

        private TooltipData _data;

        /// <summary>
        /// Gets or sets the current chart data
        /// </summary>
        public TooltipData Data
        {
            get { return _data; }
            // Raises PropertyChanged so bindings on Data refresh each time the chart assigns it.
            set
            {
                _data = value;
                OnPropertyChanged("Data");
            }
        }

        public TooltipSelectionMode? SelectionMode
        {
            get { return (TooltipSelectionMode?)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        #endregion
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public class SharedConverter : IValueConverter
    {
        /// <summary>
        /// Returns null without data and empty text for OnlySender. Otherwise it formats
        /// SharedValue, with null treated as 0, using the X formatter for SharedXValues and the Y
        /// formatter for any other mode.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var data = value as TooltipData;
            if (data == null) return null;

            var mode = data.SelectionMode;
            if (mode == TooltipSelectionMode.OnlySender) return string.Empty;

            return mode == TooltipSelectionMode.SharedXValues ? data.XFormatter(data.SharedValue ?? 0)
                : data.YFormatter(data.SharedValue ?? 0);
        }

        /// <summary>
        /// One-way only, so converting back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class ChartPointLabelConverter:IValueConverter
    {
        /// <summary>
        /// Formats the point's Y value with TryConvertToChineseUnitNumber. A value that is not a
        /// ChartPoint gives null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var p = value as ChartPoint;
            return p?.Y.TryConvertToChineseUnitNumber();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
