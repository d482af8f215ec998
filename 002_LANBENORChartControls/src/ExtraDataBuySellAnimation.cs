/*
 * Draws buy and sell markers for trades of one security on the main chart and makes the markers
 * for AnimationDate flash. DrawExtraData places each trade on the first item with the same
 * calendar date: a red B circle below the point for direction 1, and a green S circle above it
 * otherwise. When a drawn trade falls on AnimationDate, a 300 ms DispatcherTimer toggles hidden on
 * each tick and asks the stored chart to refresh, so each following draw alternately skips and
 * shows those markers. After six hide-and-show cycles the timer stops, the markers stay visible
 * and AnimationEndAction runs; StopAnimation ends flashing early without calling it.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// K线上的买卖点标记层，AnimationDate 当天的标记闪烁几次后回调 AnimationEndAction
    /// </summary>
    public class ExtraDataBuySellAnimation : ExtraDataDrawBase
    {
        /// <summary>
        /// Counts full hide-and-show cycles; the timer runs twice as many ticks.
        /// </summary>
        private const int FlashCount = 6;
        private static readonly Brush buyBrush = Brushes.Red;
        private static readonly Brush sellBrush = Brushes.LimeGreen;
        private DispatcherTimer timer;
        private int ticks;
        private bool hidden;
        /// <summary>
        /// Kept from the last draw so timer ticks can ask the same chart to refresh.
        /// </summary>
        private ChartControl chart;

        public event EventHandler<BuySellEventArgs> ClickedSignal;

        public Action AnimationEndAction { get; set; }

        public DateTime AnimationDate { get; set; }

        public string SecCode { get; set; }

        public void StopAnimation()
        {
            timer?.Stop();
            ticks = 0;
            hidden = false;
        }

        public override void DrawExtraData(ChartControl chartSource, IDrawingContext dc)
        {
            var infos = ExtraData as IEnumerable<TradingInfo>;
            var items = chartSource?.MainCollection?.Items;
            if (infos == null || items == null)
            {
                return;
            }
            chart = chartSource;
            bool animating = false;
            foreach (var info in infos.Where(o => o != null && o.sSecCode == SecCode))
            {
                // Matches on the calendar date only, so the first item of that day gets the
                // marker.
                int index = items.FindIndex(m => m != null && m.Date.Date == info.TradingDateTime.Date);
                if (index < 0)
                {
                    continue;
                }
                Point point = chartSource.MainCollection.GetItemPosition(index);
                // Positions with an infinite Y are skipped.
                if (double.IsInfinity(point.Y))
                {
                    continue;
                }
                // An AnimationDate of DateTime.MinValue turns flashing off for all markers.
                bool current = AnimationDate != DateTime.MinValue && info.TradingDateTime.Date == AnimationDate.Date;
                animating |= current;
                if (current && hidden)
                {
                    continue;
                }
                bool buy = info.iDirection == 1;
                Brush brush = buy ? buyBrush : sellBrush;
                var text = DrawingObjectFactory.CreateTextFormat(buy ? "B" : "S", FlowDirection.LeftToRight, new FontFamily("微软雅黑"), FontStyles.Normal, FontWeights.Bold, FontStretches.Normal, 12.0, Brushes.White);
                // Screen Y grows downward, so buy markers sit 14 pixels below the point and sell
                // markers 14 pixels above it.
                Point center = new Point(point.X, buy ? point.Y + 14 : point.Y - 14);
                dc.DrawEllipse(brush, null, center, 8, 8);
                dc.DrawText(text, new Point(center.X - 4, center.Y - 8));
            }
            // ticks keeps its final value after a finished run, so flashing does not start again
            // on later draws until StopAnimation resets it to 0.
            if (animating && (timer == null || !timer.IsEnabled) && ticks == 0)
            {
                StartAnimation();
            }
        }

        private void StartAnimation()
        {
            if (timer == null)
            {
                timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
                timer.Tick += OnTick;
            }
            ticks = 0;
            timer.Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            ticks++;
            hidden = !hidden;
            chart?.ForceRefreshExtraData();
            // FlashCount 6 means 12 ticks, about 3.6 seconds at 300 ms; hidden is reset to false
            // so the markers end up shown.
            if (ticks >= FlashCount * 2)
            {
                timer.Stop();
                hidden = false;
                AnimationEndAction?.Invoke();
            }
        }
    }
}
