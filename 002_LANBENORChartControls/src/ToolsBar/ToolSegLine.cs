/*
 * Segment tool. A click records the start through the base class and adds a DrawSegLine from the
 * click to a point one pixel to the right at the same Y. The base OnMouseMove then drags the key
 * point under the cursor. The click is not clamped to the draw zone.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using LANBENOR.ChartControls.ToolsBar;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 线段
    /// </summary>
    public class ToolSegLine : ToolBaseObject, ITool
    {

        public ToolSegLine() : base()
        {
            try
            {
                MemoryStream ms = new MemoryStream(Properties.Resources.Line);
                ToolCursor = new Cursor(ms);
            }
            catch (Exception)
            {

            }
            ToolLieType = ToolLineTypeEnum.SegLine;
        }


        public override void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (CheckAndUpdateTargetChart(sender))
            {
                var s = e.GetPosition(TargetChart);
                base.OnMouseDown(sender, e);
                AddNewLine(TargetChart, new DrawSegLine(s, new Point(s.X +1, s.Y), GenerateNewId()));
            }
        }
    }
}
