/*
 * Ellipse tool. A click first goes through BaseOnMouseDown, which can refuse it or clamp it to the
 * chart's draw zone. An accepted click marks AddDrawLine and adds a one-pixel DrawEllipse, which
 * TRectangleBase.OnMouseMove then stretches. base.OnMouseDown is not called, so the dragging logic
 * in ToolBaseObject is not used here.
 */
using System;
using System.IO;
using System.Windows.Input;
using LANBENOR.ChartControls.ToolsBar;

namespace LANBENOR.ChartControls.ToolsBar
{
    public class TEllipse : TRectangleBase
    {
        public TEllipse() : base()
        {
            try
            {
                // If the cursor resource fails to load, the error is swallowed, ToolCursor stays
                // null and the tool type is still set.
                MemoryStream ms = new MemoryStream(Properties.Resources.Ellipse);
                ToolCursor = new Cursor(ms);
            }
            catch (Exception)
            {

            }
            ToolLieType = ToolLineTypeEnum.Ellipse;
        }

        public override void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (CheckAndUpdateTargetChart(sender))
            {
                var s = e.GetPosition(TargetChart);
                // False when a draw was pending; that click only ends the draw and adds nothing.
                if (BaseOnMouseDown(ref s))
                {
                    //开始画线
                    DrawLineManager.Instance.DrawLineState = DrawLineState.AddDrawLine;

                    double maxX = TargetChart.GetChartMaxPoint().X;
                    if(s.X > maxX)
                    {
                        s.X = maxX;
                    }
                    AddNewLine(TargetChart, new DrawEllipse(s.X, s.Y, s.X + 1, s.Y + 1, GenerateNewId()));
                }
            }
        }
    }
}
