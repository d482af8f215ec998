/*
 * A drawing tool that places a new eight-point wave line where the user presses, using a custom
 * cursor loaded from an embedded byte resource.
 */
using LANBENOR.Model;
using System;
using System.Windows;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 画新的8浪线条的期间操作
    /// </summary>
    public class Draw8LineOperation : ToolBaseObject
    {
        public Draw8LineOperation()
        {
            // If the cursor resource cannot be read, the exception is ignored and the tool keeps
            // the cursor it already had.
            try
            {
                var ms = new System.IO.MemoryStream(CursorResource.Lang8LineCursor());
                ToolCursor = new System.Windows.Input.Cursor(ms);
            }
            catch (Exception)
            {

            }
            ToolLieType = ToolLineTypeEnum.Lang8Line;
        }

        public override void OnMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!CheckAndUpdateTargetChart(sender))
                return;
            var point = e.GetPosition(TargetChart);
            base.OnMouseDown(sender, e);
            double xmax = TargetChart.GetChartMaxPoint().X;
            // X is capped at GetChartMaxPoint().X so the line cannot start to the right of that
            // point.
            if (point.X > xmax)
            {
                point.X = xmax;
            }

            Point topPoint = new Point(point.X + 1, point.Y + 1);
            Point buttomPoint = new Point(topPoint.X + 50, point.Y);

            Point topPoint1 = new Point(buttomPoint.X + 50, topPoint.Y);
            Point buttomPoint1 = new Point(topPoint1.X + 50, point.Y);

            Point topPoint2 = new Point(buttomPoint1.X + 50, topPoint.Y);
            Point buttomPoint2 = new Point(topPoint2.X + 50, point.Y);

            Point topPoint3 = new Point(buttomPoint2.X + 50, topPoint.Y);
            Point buttomPoint3 = new Point(topPoint3.X + 50, point.Y);

            // Every point after the first is topPoint, one pixel right of and below the press. A
            // press at (300,200) with a max X of 250 gives (250,200) followed by eight copies of
            // (251,201).
            AddNewLine(TargetChart,
                new Draw8LangLine(point, topPoint, topPoint, topPoint, topPoint, topPoint, topPoint, topPoint, topPoint, GenerateNewId()));
        }
    }
}
