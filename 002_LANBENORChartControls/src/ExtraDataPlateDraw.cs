/*
 * Draws a dot near the bottom of the main chart for each MarketLiveEx in ExtraData and records
 * where each dot went. OnChartMouse can then map a click back to its entry and raise OnClick. The
 * record is rebuilt on every draw, so hit-testing only sees dots from the latest pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 板块异动：ExtraData 为直播异动（MarketLiveEx 列表），每条在其时间处画一个圆点，
    /// 颜色按 eDrawColor（1 红、2 绿，其余橙）；点中圆点时 OnClick 报出这条异动。
    /// </summary>
    public class ExtraDataPlateDraw : ExtraDataDrawBase, IExtraDataMouse
    {
        private const double Radius = 3;

        /// <summary>
        /// Centres and entries from the last DrawExtraData call; cleared first so stale positions
        /// never match a click.
        /// </summary>
        private readonly List<Tuple<Point, MarketLiveEx>> drawn = new List<Tuple<Point, MarketLiveEx>>();

        public event Action<MarketLiveEx> OnClick;

        public override void DrawExtraData(ChartControl chartSource, IDrawingContext dc)
        {
            drawn.Clear();
            ChartItemCollection main = chartSource?.MainCollection;
            var lives = ExtraData as List<MarketLiveEx>;
            if (main == null || lives == null || main.ChartRegion.IsEmpty)
                return;
            Rect region = main.ChartRegion;
            List<MarketLiveEx> items;
            // Copies the list while holding a lock on the list itself, so writers that lock the
            // same object cannot change it during the copy.
            lock (lives)
            {
                items = lives.ToList();
            }
            foreach (MarketLiveEx live in items)
            {
                double x = main.ConvertFromValuePoint(new ValuePoint { Date = live.iTime.GetDateTime(), Value = 0 }, false).X;
                if (x < region.Left || x > region.Right)
                    continue;
                Brush brush = live.eDrawColor == 1 ? Brushes.Red : live.eDrawColor == 2 ? Brushes.LimeGreen : Brushes.Orange;
                // The centre sits two radii (6 px) above the region bottom.
                var center = new Point(x, region.Bottom - Radius * 2);
                dc.DrawEllipse(brush, null, center, Radius, Radius);
                drawn.Add(Tuple.Create(center, live));
            }
        }

        public void OnChartMouse(ChartControl chart, Point point, bool isClick)
        {
            if (!isClick)
                return;
            // The hit box is a square extending 6 px, twice the radius, on each side of a centre;
            // the first match in draw order wins.
            var hit = drawn.FirstOrDefault(d => Math.Abs(d.Item1.X - point.X) <= Radius * 2 && Math.Abs(d.Item1.Y - point.Y) <= Radius * 2);
            if (hit != null)
                OnClick?.Invoke(hit.Item2);
        }
    }
}
