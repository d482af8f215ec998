// Stand-in for LiveCharts.Wpf's Chart (LiveCharts 0.9, not served): base of the chart controls, with no drawing
// engine. Its content is a Canvas holding only the labels of the first X axis. Values map linearly onto the control's
// size; the point nearest the mouse (within 10 px) is told through DataHover/DataHoverLeave/DataClick/DataDoubleClick,
// and while one is hovered the tooltip shows beside it in a popup. DataTooltipPositionX/YOffset and ShowDataToopTip
// are the callers' build's own.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using LiveCharts.Charts;
using LiveCharts.Definitions.Charts;
using LiveCharts.Definitions.Series;
using LiveCharts.Events;

namespace LiveCharts.Wpf.Charts.Base
{
    public abstract class Chart : UserControl, IChartView
    {
        public static readonly DependencyProperty SeriesProperty = DependencyProperty.Register(nameof(Series), typeof(SeriesCollection), typeof(Chart), new PropertyMetadata(null, OnPartChanged));
        public static readonly DependencyProperty AxisXProperty = DependencyProperty.Register(nameof(AxisX), typeof(AxesCollection), typeof(Chart), new PropertyMetadata(null, OnPartChanged));
        public static readonly DependencyProperty AxisYProperty = DependencyProperty.Register(nameof(AxisY), typeof(AxesCollection), typeof(Chart), new PropertyMetadata(null, OnPartChanged));
        public static readonly DependencyProperty DataTooltipProperty = DependencyProperty.Register(nameof(DataTooltip), typeof(UserControl), typeof(Chart));
        public static readonly DependencyProperty HoverableProperty = DependencyProperty.Register(nameof(Hoverable), typeof(bool), typeof(Chart), new PropertyMetadata(true));
        /// <summary>
        /// This value is only stored, since nothing is animated in this stub. In LiveCharts it
        /// turns the chart's animations off.
        /// </summary>
        public static readonly DependencyProperty DisableAnimationsProperty = DependencyProperty.Register(nameof(DisableAnimations), typeof(bool), typeof(Chart));

        private const double HoverDistance = 10;
        private readonly Canvas _canvas = new Canvas();
        private readonly Popup _tooltipPopup;
        private ChartPoint _hovered;

        protected Chart()
        {
            Model = new ChartCore(this);
            Content = _canvas;
            _tooltipPopup = new Popup { PlacementTarget = this, Placement = PlacementMode.Relative, AllowsTransparency = true };
            SetCurrentValue(AxisXProperty, new AxesCollection());
            SetCurrentValue(AxisYProperty, new AxesCollection());
            SetCurrentValue(SeriesProperty, new SeriesCollection());
            SetCurrentValue(DataTooltipProperty, new DefaultTooltip());
            Loaded += (s, e) => Update();
            SizeChanged += (s, e) => Update();
        }

        public ChartCore Model { get; }

        public SeriesCollection Series
        {
            get { return (SeriesCollection)GetValue(SeriesProperty); }
            set { SetValue(SeriesProperty, value); }
        }

        public AxesCollection AxisX
        {
            get { return (AxesCollection)GetValue(AxisXProperty); }
            set { SetValue(AxisXProperty, value); }
        }

        public AxesCollection AxisY
        {
            get { return (AxesCollection)GetValue(AxisYProperty); }
            set { SetValue(AxisYProperty, value); }
        }

        public UserControl DataTooltip
        {
            get { return (UserControl)GetValue(DataTooltipProperty); }
            set { SetValue(DataTooltipProperty, value); }
        }

        public bool Hoverable
        {
            get { return (bool)GetValue(HoverableProperty); }
            set { SetValue(HoverableProperty, value); }
        }

        public bool DisableAnimations
        {
            get { return (bool)GetValue(DisableAnimationsProperty); }
            set { SetValue(DisableAnimationsProperty, value); }
        }

        public double DataTooltipPositionXOffset { get; set; }

        public double DataTooltipPositionYOffset { get; set; }

        public event DataClickHandler DataClick;

        public event DataClickHandler DataDoubleClick;

        public event DataHoverHandler DataHover;

        public event DataHoverHandler DataHoverLeave;

        /// <summary>
        /// Refreshes the axes' models and redraws the labels of the first X axis.
        /// </summary>
        public void Update(bool restartView = false, bool force = false)
        {
            // The restartView and force flags are ignored in this stub. In LiveCharts the first
            // restarts the view and its animations, and the second runs the update at once instead
            // of waiting for the next updater step.
            Model.AxisX = AxisX?.Select(a => a.Model).ToList();
            Model.AxisY = AxisY?.Select(a => a.Model).ToList();
            _canvas.Children.Clear();
            var axis = AxisX?.FirstOrDefault();
            if (axis?.Labels == null)
                return;
            for (int i = 0; i < axis.Labels.Count; i++)
            {
                var label = new TextBlock { Text = axis.Labels[i] };
                if (axis.Foreground != null)
                    label.Foreground = axis.Foreground;
                Canvas.SetLeft(label, ToScreen(i, 0, AxisOrientation.X));
                Canvas.SetTop(label, Math.Max(0, ActualHeight - 16));
                _canvas.Children.Add(label);
            }
        }

        public void HideTooltip()
        {
            _tooltipPopup.IsOpen = false;
        }

        /// <summary>Hides the tooltip; the stand-in does not animate, so the flag only keeps the call's form.</summary>
        public void HideTooltip(bool animated)
        {
            HideTooltip();
        }

        /// <summary>
        /// Shows the tooltip for one point, beside it.
        /// </summary>
        public void ShowDataToopTip(Chart chart, ChartPoint point, bool sharedX = false)
        {
            var tooltip = DataTooltip;
            if (tooltip == null || point == null)
                return;
            if (tooltip is IChartTooltip chartTooltip)
            {
                chartTooltip.Data = new TooltipData
                {
                    Points = new List<DataPointViewModel> { new DataPointViewModel { ChartPoint = point, Series = point.SeriesView as Series } },
                    SharedValue = point.X,
                    SelectionMode = chartTooltip.SelectionMode ?? (sharedX ? TooltipSelectionMode.SharedXValues : TooltipSelectionMode.OnlySender),
                    XFormatter = AxisX?.FirstOrDefault()?.LabelFormatter ?? (x => x.ToString()),
                    YFormatter = AxisY?.FirstOrDefault()?.LabelFormatter ?? (y => y.ToString()),
                };
            }
            if (_tooltipPopup.Child != tooltip)
                _tooltipPopup.Child = tooltip;
            _tooltipPopup.HorizontalOffset = ToScreen(point.X, point.SeriesView?.ScalesXAt ?? 0, AxisOrientation.X) + DataTooltipPositionXOffset;
            _tooltipPopup.VerticalOffset = ToScreen(point.Y, point.SeriesView?.ScalesYAt ?? 0, AxisOrientation.Y) + DataTooltipPositionYOffset;
            _tooltipPopup.IsOpen = true;
        }

        /// <summary>
        /// Screen position of a value on the given axis (linear over the control's size).
        /// </summary>
        internal double ToScreen(double value, int axisIndex, AxisOrientation orientation)
        {
            var axes = orientation == AxisOrientation.Y ? AxisY : AxisX;
            if (axes == null || axisIndex >= axes.Count)
                return 0;
            double min = axes[axisIndex].ActualMinValue, max = axes[axisIndex].ActualMaxValue;
            double ratio = max == min ? 0 : (value - min) / (max - min);
            return orientation == AxisOrientation.Y ? ActualHeight - ratio * ActualHeight : ratio * ActualWidth;
        }

        /// <summary>
        /// Value on the given axis at a screen position; the inverse of ToScreen.
        /// </summary>
        internal double FromScreen(double position, int axisIndex, AxisOrientation orientation)
        {
            var axes = orientation == AxisOrientation.Y ? AxisY : AxisX;
            if (axes == null || axisIndex >= axes.Count)
                return 0;
            double min = axes[axisIndex].ActualMinValue, max = axes[axisIndex].ActualMaxValue;
            double size = orientation == AxisOrientation.Y ? ActualHeight : ActualWidth;
            double ratio = size == 0 ? 0 : (orientation == AxisOrientation.Y ? size - position : position) / size;
            return min + ratio * (max - min);
        }

        private ChartPoint PointNear(Point position)
        {
            ChartPoint nearest = null;
            double best = HoverDistance;
            foreach (ISeriesView series in Series ?? Enumerable.Empty<ISeriesView>())
            {
                if (series.ActualValues == null)
                    continue;
                foreach (var point in series.ActualValues.GetPoints(series))
                {
                    double dx = ToScreen(point.X, series.ScalesXAt, AxisOrientation.X) - position.X;
                    double dy = ToScreen(point.Y, series.ScalesYAt, AxisOrientation.Y) - position.Y;
                    double distance = Math.Sqrt(dx * dx + dy * dy);
                    if (distance <= best)
                    {
                        nearest = point;
                        best = distance;
                    }
                }
            }
            return nearest;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!Hoverable)
                return;
            var point = PointNear(e.GetPosition(this));
            if (point != null && (_hovered == null || point.SeriesView != _hovered.SeriesView || point.Key != _hovered.Key))
            {
                LeaveHovered();
                _hovered = point;
                DataHover?.Invoke(this, point);
                ShowDataToopTip(this, point);
            }
            else if (point == null)
            {
                LeaveHovered();
            }
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            LeaveHovered();
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            var point = PointNear(e.GetPosition(this));
            if (point != null)
                DataClick?.Invoke(this, point);
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var point = PointNear(e.GetPosition(this));
            if (point != null)
                DataDoubleClick?.Invoke(this, point);
        }

        private void LeaveHovered()
        {
            if (_hovered == null)
                return;
            var left = _hovered;
            _hovered = null;
            HideTooltip();
            DataHoverLeave?.Invoke(this, left);
        }

        private static void OnPartChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (Chart)d;
            if (e.OldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= chart.Part_CollectionChanged;
            if (e.NewValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += chart.Part_CollectionChanged;
            if (e.OldValue is SeriesCollection oldSeries && oldSeries.Chart == chart.Model)
                oldSeries.Chart = null;
            if (e.NewValue is SeriesCollection newSeries)
                newSeries.Chart = chart.Model;
            if (e.NewValue is AxesCollection axes)
            {
                axes.Chart = chart.Model;
                chart.AttachAxes();
            }
            chart.Update();
        }

        private void Part_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            AttachAxes();
            Update();
        }

        private void AttachAxes()
        {
            foreach (var axis in AxisX ?? Enumerable.Empty<Axis>())
            {
                axis.Owner = this;
                axis.Orientation = AxisOrientation.X;
            }
            foreach (var axis in AxisY ?? Enumerable.Empty<Axis>())
            {
                axis.Owner = this;
                axis.Orientation = AxisOrientation.Y;
            }
        }
    }
}
