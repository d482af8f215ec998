/*
 * Horizontal line tool. Each click records the start through the base class, limits X to the
 * chart's maximum point and adds a DrawHorizonLine at the click. It does not use BaseOnMouseDown,
 * so the pending-draw check and the draw-zone clamping do not apply.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using LANBENOR.ChartControls.ToolsBar;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 水平线
    /// </summary>
    public class THorizonLine : ToolBaseObject
    {
        public THorizonLine()
        {
            try
            {
                MemoryStream ms = new MemoryStream(Properties.Resources.Line);
                ToolCursor = new Cursor(ms);
            }
            catch (Exception)
            {

            }
            ToolLieType = ToolLineTypeEnum.HorizonLine;
        }

        public override void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (CheckAndUpdateTargetChart(sender))
            {
                var s = e.GetPosition(TargetChart);
                base.OnMouseDown(sender, e);
                double maxX = TargetChart.GetChartMaxPoint().X;

                // For example, with maxX 400, a click at X 420 is placed at 400 and Y is kept.
                if (s.X > maxX)
                {
                    s.X = maxX;
                }

                AddNewLine(TargetChart, new DrawHorizonLine(s, GenerateNewId()));
            }
        }
    }
}
