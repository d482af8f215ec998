using System;
using System.IO;
using System.Windows;
using System.Windows.Input;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 平行线工具：按下处开始，拖动改变最后一个控制点
    /// </summary>
    public class TState : ToolBaseObject
    {
        public TState()
        {
            try
            {
                MemoryStream ms = new MemoryStream(Properties.Resources.Line);
                ToolCursor = new Cursor(ms);
            }
            catch (Exception)
            {
            }
            ToolLieType = ToolLineTypeEnum.ParallelLine;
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
                    AddNewLine(TargetChart, new DrawParallelLine(s, new Point(s.X + 1, s.Y + 1), new Point(s.X + 1, s.Y + 21), GenerateNewId()));
                }
            }
        }
    }
}
