/*
 * Marks each signal in ExtraData, a List<MainMonitorSignalModel>, on the main chart. It finds the
 * item whose date equals the signal time exactly, converts that item's value to a point, and draws
 * a 3-pixel dot plus optional text in a colour chosen by BrushOf. Down and Wash signals put the
 * text below the dot and all others above it. Signals with no matching item, or whose x falls
 * outside the region's horizontal span, are skipped.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 主力监控信号：在主图上每个信号（MainMonitorSignalModel）的时间处，于该时刻价格的上方（拉升、等待）
    /// 或下方（打压、洗盘）画一个小圆点和信号文字
    /// </summary>
    public class ExtraDataMainMonitorSignalDraw : ExtraDataDrawBase
    {
        private static readonly Brush UpBrush = Brushes.Red;
        private static readonly Brush DownBrush = Brushes.LimeGreen;
        private static readonly Brush WashBrush = Brushes.Gold;
        private static readonly Brush WaitBrush = Brushes.Gray;

        public override void DrawExtraData(ChartControl chartSource, IDrawingContext dc)
        {
            ChartItemCollection main = chartSource?.MainCollection;
            List<MainMonitorSignalModel> signals = ExtraData as List<MainMonitorSignalModel>;
            if (main == null || main.Items == null || signals == null || signals.Count == 0)
            {
                return;
            }
            Rect region = main.ChartRegion;
            if (region.IsEmpty)
            {
                return;
            }
            // Iterates over an array copy taken here, so later changes to the list do not affect
            // this loop's enumeration.
            foreach (MainMonitorSignalModel signal in signals.ToArray())
            {
                // Exact DateTime match: a signal whose time differs from an item date by any
                // amount is not drawn.
                var item = main.Items.Find(i => i.Date == signal.Time);
                if (item == null)
                {
                    continue;
                }
                Point point = main.ConvertFromValuePoint(new ValuePoint { Date = item.Date, Value = item.Value }, false);
                if (point.X < region.Left || point.X > region.Right)
                {
                    continue;
                }
                bool below = signal.SignalType == SignalEnum.Down || signal.SignalType == SignalEnum.Wash;
                Brush brush = BrushOf(signal.SignalType);
                dc.DrawEllipse(brush, null, point, 3, 3);
                if (!string.IsNullOrEmpty(signal.SignalText))
                {
                    ITextFormat format = DrawingObjectFactory.CreateTextFormat(signal.SignalText, FlowDirection.LeftToRight, new FontFamily("微软雅黑"),
                        FontStyles.Normal, FontWeights.Normal, FontStretches.Normal, 12.0, brush);
                    // Below places the text top 5 px under the dot; above lifts it by its own
                    // height so its bottom edge sits 5 px over the dot.
                    double y = below ? point.Y + 5 : point.Y - 5 - format.Height;
                    dc.DrawText(format, new Point(point.X - format.Width / 2, y));
                }
            }
        }

        /// <summary>
        /// Maps the signal type to a brush; Wait and any value not listed fall through to the gray
        /// brush.
        /// </summary>
        private static Brush BrushOf(SignalEnum type)
        {
            switch (type)
            {
                case SignalEnum.Up:
                    return UpBrush;
                case SignalEnum.Down:
                    return DownBrush;
                case SignalEnum.Wash:
                    return WashBrush;
                default:
                    return WaitBrush;
            }
        }
    }
}
