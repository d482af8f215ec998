using System;
using System.IO;
using System.Windows;
using System.Windows.Input;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 斐波那契周期线工具：按下处开始，拖动改变最后一个控制点
    /// </summary>
    public class TFibPeriod : ToolBaseObject
    {
        public TFibPeriod()
        {
            try
            {
                MemoryStream ms = new MemoryStream(Properties.Resources.Line);
                ToolCursor = new Cursor(ms);
            }
            catch (Exception)
            {
            }
            ToolLieType = ToolLineTypeEnum.FibPeriodLine;
        }

        public override void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (CheckAndUpdateTargetChart(sender))
            {
                base.OnMouseDown(sender, e);
                var s = e.GetPosition(TargetChart);
                if (BaseOnMouseDown(ref s))
                {
                    DrawLineManager.Instance.DrawLineState = DrawLineState.AddDrawLine;
                    double maxX = TargetChart.GetChartMaxPoint().X;
                    if (s.X > maxX)
                    {
                        s.X = maxX;
                    }
                    AddNewLine(TargetChart, new DrawFibPeriodLine(s, new Point(s.X + 1, s.Y + 1), GenerateNewId()));
                }
            }
        }
    }
}
