/*
 * Line tool. A click records the start through the base class and adds a DrawLine from the click
 * to a point offset by (1, 1). The base OnMouseMove then drags the key point hit by the cursor.
 * The click is not clamped.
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
    public class TLine : ToolBaseObject, ITool
    {
        public TLine() :base()
        {
            try
            {
                MemoryStream ms = new MemoryStream(Properties.Resources.Line);
                ToolCursor = new Cursor(ms);
            }
            catch (Exception)
            {

            }
            ToolLieType = ToolLineTypeEnum.Line;
        }

        public override void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (CheckAndUpdateTargetChart(sender))
            {
                var s = e.GetPosition(TargetChart);
                base.OnMouseDown(sender, e);
                AddNewLine(TargetChart, new DrawLine(s, new Point(s.X + 1, s.Y + 1),  GenerateNewId()));
            }
        }
    }
}
