using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using LiveCharts.Wpf;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// One part of the market strength chart (015 TopChart), drawn from the MarketStrengthChartVm it inherits
    /// as DataContext: a row of the part's current values over a line chart of its series, 240 wide.
    /// </summary>
    public abstract class MarketStrengthPartChart : ContentControl
    {
        /// <param name="seriesPath">the view model's SeriesCollection</param>
        /// <param name="labelPath">its X labels (a string list), or null</param>
        /// <param name="formatterPath">its X label formatter, or null</param>
        /// <param name="values">the current values shown above the chart: text path and its brush</param>
        protected MarketStrengthPartChart(string seriesPath, string labelPath, string formatterPath, params (string path, object brush)[] values)
        {
            Width = 240;
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            foreach ((string path, object brush) in values)
            {
                var text = new TextBlock { Margin = new Thickness(4, 0, 4, 0) };
                text.SetBinding(TextBlock.TextProperty, new Binding(path));
                // A brush is fixed; a string names the view model's brush property.
                if (brush is string brushPath)
                {
                    text.SetBinding(TextBlock.ForegroundProperty, new Binding(brushPath));
                }
                else
                {
                    text.Foreground = (System.Windows.Media.Brush)brush;
                }
                panel.Children.Add(text);
            }
            var axis = new Axis();
            // The axis is no child of this control: it takes the view model through the control.
            axis.SetBinding(FrameworkElement.DataContextProperty, new Binding(nameof(DataContext)) { Source = this });
            if (labelPath != null)
            {
                axis.SetBinding(Axis.LabelsProperty, new Binding(labelPath));
            }
            if (formatterPath != null)
            {
                axis.SetBinding(Axis.LabelFormatterProperty, new Binding(formatterPath));
            }
            var chart = new CartesianChart { Height = 120, AxisX = new AxesCollection { axis } };
            chart.SetBinding(LiveCharts.Wpf.Charts.Base.Chart.SeriesProperty, new Binding(seriesPath));
            var root = new DockPanel();
            DockPanel.SetDock(panel, Dock.Top);
            root.Children.Add(panel);
            root.Children.Add(chart);
            Content = root;
        }
    }
}
