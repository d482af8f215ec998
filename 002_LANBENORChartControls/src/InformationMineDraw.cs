/*
 * For each InformationMineDataItem in ExtraData, finds the first main-chart item on the same
 * calendar day. It draws a 22 px stem down from that item's position to a circle holding a bold
 * "i". It then raises InformationMineWindowPosition with the circle centre so a listener can place
 * a window there. Null entries, days with no matching item, and positions with an infinite Y are
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 信息地雷：在有资讯的交易日 K 线下方画“i”标记，并把每个标记的位置告诉图表（放资讯窗口用）
    /// </summary>
    public class InformationMineDraw : ExtraDataDrawBase, IExtraDataDraw
    {
        /// <summary>
        /// Static and shared by all instances, so changing it recolours the marks of every layer.
        /// </summary>
        public static SolidColorBrush backColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF3A7BD5")) { Opacity = 0.55 };
        public static SolidColorBrush fontColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFC3BCBD"));

        /// <summary>
        /// 画出一个标记时给出其位置和资讯
        /// </summary>
        public event Action<InformationMineEventArg> InformationMineWindowPosition;

        public override void DrawExtraData(ChartControl chartSource, IDrawingContext dc)
        {
            var mines = ExtraData as List<InformationMineDataItem>;
            var items = chartSource?.MainCollection?.Items;
            if (mines == null || items == null || mines.Count == 0)
                return;

            var pen = DrawingObjectFactory.CreatePen(backColor, 1.0);
            foreach (var mine in mines)
            {
                if (mine == null)
                    continue;
                DateTime date = mine.girDateTime.Date;
                int index = items.FindIndex(p => p != null && p.Date.Date == date);
                if (index < 0)
                    continue;
                var point = chartSource.MainCollection.GetItemPosition(index);
                // An infinite Y cannot be drawn, so no mark or event is produced for that entry.
                if (double.IsInfinity(point.Y))
                    continue;
                var text = DrawingObjectFactory.CreateTextFormat("i", FlowDirection.LeftToRight, new FontFamily("微软雅黑"), FontStyles.Normal, FontWeights.Bold, FontStretches.Normal, 12.0, fontColor);
                var mark = new Point(point.X, point.Y + 22);
                dc.DrawLine(pen, point, mark);
                dc.DrawEllipse(backColor, pen, mark, 8, 8);
                dc.DrawText(text, new Point(mark.X - 2, mark.Y - 8));
                // Raised once per mark on every draw, so listeners receive the same positions
                // again each time the chart repaints.
                InformationMineWindowPosition?.Invoke(new InformationMineEventArg(mark, mine));
            }
        }
    }
}
