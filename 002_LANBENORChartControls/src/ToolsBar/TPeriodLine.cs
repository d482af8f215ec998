/*
 * Period line tool. base.OnMouseDown runs first, so isDraw is set even when BaseOnMouseDown then
 * refuses the click because a draw was pending. An accepted click is clamped to the draw zone and
 * to the chart's maximum X, and a DrawPeriodLine is added with its second point offset by (1, 1).
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using LANBENOR.ChartControls.ToolsBar;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 周期线
    /// </summary>
    public class TPeriodLine : ToolBaseObject
    {
        public TPeriodLine()
        {
            try
            {
                MemoryStream ms = new MemoryStream(Properties.Resources.Line);
                ToolCursor = new Cursor(ms);
            }
            catch (Exception)
            {

            }
            ToolLieType = ToolLineTypeEnum.PeriodLine;
        }

        public override void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (CheckAndUpdateTargetChart(sender))
            {
                base.OnMouseDown(sender, e);
                var s = e.GetPosition(TargetChart);
                if (BaseOnMouseDown(ref s))
                {

                    // Applied after the draw-zone clamp, so the smaller of the zone's right edge
                    // and maxX wins.
                    double maxX = TargetChart.GetChartMaxPoint().X;

                    if (s.X > maxX)
                    {
                        s.X = maxX;
                    }
                    AddNewLine(TargetChart, new DrawPeriodLine(s, new Point(s.X + 1, s.Y + 1), GenerateNewId()));
                }
            }
        }
    }

}
