/*
 * Draws one dot near the top of the main chart for each minute group of monitor alerts, and
 * reports hovering or selection on those dots to the host as Hover events. Each DrawExtraData call
 * rebuilds the list of drawn dot centers with their groups. SetSelected, HoverLastItem and
 * OnChartMouse search only that list, so they find nothing before the first draw. Raise sends the
 * dot position, the group's alerts, the chart rectangle and the side toward which the host should
 * expand its popup. CanChange goes false whenever a mouse hover or a found selection raises an
 * event, and stays false until RestCanChange is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 涨跌停盯盘：ExtraData 为按分钟分组的异动（时间, 类型→异动），每组在主图顶部画一个圆点，
    /// 颜色取组里第一个有异动的类型的设置色（红/绿/橙）；选中的组画大一号。悬停（最后一组或选中项所在组）
    /// 通过 OnClick 以 CommandEnum.Hover 报给界面，指针移到圆点上也一样。CanChange 为假时界面暂不重画。
    /// </summary>
    public class ExtraDataDailyLimitSingleDraw : ExtraDataDrawBase, IExtraDataMouse
    {
        private const double Radius = 3;

        /// <summary>
        /// Each entry pairs a drawn dot center with the alert group it stands for, in drawing
        /// order.
        /// </summary>
        private readonly List<Tuple<Point, Tuple<DateTime, Dictionary<E_MONITOR_TYPE, List<MonitorItem>>>>> drawn =
            new List<Tuple<Point, Tuple<DateTime, Dictionary<E_MONITOR_TYPE, List<MonitorItem>>>>>();

        /// <summary>
        /// Chart region captured on the last draw; Raise uses its midpoint to pick the expand
        /// direction.
        /// </summary>
        private Rect chartRect;

        private MonitorItem selected;

        public event Action<DailyLimitSingleEventArg> OnClick;

        public Dictionary<E_MONITOR_TYPE, ShortWizardItemType> SettingItems { get; set; }

        public bool CanChange { get; private set; } = true;

        public void RestCanChange()
        {
            CanChange = true;
        }

        public void SetSelected(MonitorItem item)
        {
            // The selection is kept even when no drawn group contains it, so the next draw can
            // enlarge its dot.
            selected = item;
            var hit = drawn.FirstOrDefault(d => d.Item2.Item2.Values.Any(l => l.Contains(item)));
            if (hit != null)
            {
                CanChange = false;
                Raise(hit, item);
            }
        }

        public void HoverLastItem()
        {
            // The last entry is the last group drawn on the most recent draw.
            var last = drawn.LastOrDefault();
            if (last != null)
                Raise(last, null);
        }

        public void OnChartMouse(ChartControl chart, Point point, bool isClick)
        {
            // The hit box reaches 6 pixels either side horizontally and 9 pixels above or below,
            // larger than the 3-pixel dot itself.
            var hit = drawn.FirstOrDefault(d => Math.Abs(d.Item1.X - point.X) <= Radius * 2 && Math.Abs(d.Item1.Y - point.Y) <= Radius * 3);
            // Clicks are ignored; only a hover over a dot raises the event.
            if (hit != null && !isClick)
            {
                CanChange = false;
                Raise(hit, null);
            }
        }

        private void Raise(Tuple<Point, Tuple<DateTime, Dictionary<E_MONITOR_TYPE, List<MonitorItem>>>> hit, MonitorItem item)
        {
            // A dot in the right half expands its popup to the left, and one in the left half to
            // the right.
            var direction = hit.Item1.X > chartRect.Left + chartRect.Width / 2 ? ExpandDirection.Left : ExpandDirection.Right;
            OnClick?.Invoke(new DailyLimitSingleEventArg(CommandEnum.Hover, hit.Item1, hit.Item2.Item2, chartRect, direction, item));
        }

        public override void DrawExtraData(ChartControl chartSource, IDrawingContext dc)
        {
            drawn.Clear();
            ChartItemCollection main = chartSource?.MainCollection;
            var groups = ExtraData as List<Tuple<DateTime, Dictionary<E_MONITOR_TYPE, List<MonitorItem>>>>;
            if (main == null || groups == null || main.ChartRegion.IsEmpty)
                return;
            chartRect = main.ChartRegion;
            // Iterating a copy keeps the loop working if the ExtraData list is changed during
            // drawing.
            foreach (var group in groups.ToList())
            {
                // Only the X for the group's time is used; dots outside the horizontal chart range
                // are skipped.
                double x = main.ConvertFromValuePoint(new ValuePoint { Date = group.Item1, Value = 0 }, false).X;
                if (x < chartRect.Left || x > chartRect.Right)
                    continue;
                // The first type in the dictionary with any alerts decides the color; if no list
                // has alerts, the default key is looked up.
                var type = group.Item2.FirstOrDefault(p => p.Value.Count > 0).Key;
                ShortWizardItemType setting = null;
                SettingItems?.TryGetValue(type, out setting);
                // A missing setting gives color value 0; any value other than red or green is
                // drawn orange.
                var color = (E_MONITOR_COLOR)(setting?.eMonitorColor ?? 0);
                Brush brush = color == E_MONITOR_COLOR.E_MONITOR_COLOR_RED ? Brushes.Red
                    : color == E_MONITOR_COLOR.E_MONITOR_COLOR_GREEN ? Brushes.LimeGreen : Brushes.Orange;
                // Dots sit 6 pixels below the chart top.
                var center = new Point(x, chartRect.Top + Radius * 2);
                bool isSelected = selected != null && group.Item2.Values.Any(l => l.Contains(selected));
                // A group holding the selected item is drawn with radius 6 instead of 3.
                dc.DrawEllipse(brush, null, center, isSelected ? Radius * 2 : Radius, isSelected ? Radius * 2 : Radius);
                drawn.Add(Tuple.Create(center, group));
            }
        }
    }
}
