/*
 * Abstract base for box-shaped tools such as TEllipse; it replaces the base drag logic. Every move
 * over the chart shows the tool cursor. With the button down, a position that differs from
 * _lastPoint moves the graphic at index CTGCount-1 and clears DrawLineState. With the button up,
 * the same graphic keeps following the mouse while the state is AddDrawLine and the mouse is
 * captured. The next click then ends the draw through BaseOnMouseDown.
 */
using System.Windows;
using System.Windows.Input;
using LANBENOR.ChartControls.ToolsBar;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 矩形
    /// </summary>
    public abstract class TRectangleBase : ToolBaseObject
    {
        protected TRectangleBase() { }
        public override void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!CheckAndUpdateTargetChart(sender))
                return;
            TargetChart.Cursor = ToolCursor;
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // _lastPoint is the unclamped press point stored by BaseOnMouseDown, so no move
                // happens until the mouse leaves that point.
                if (e.GetPosition(TargetChart) == _lastPoint)
                    return;
                else
                {
                    if (TargetChart.IsMouseCaptured && TargetChart.CTGCount > 0)
                    {
                        // 从辅助线最后一个开值一个一个判断，如果已选中，则最后一个选中的的点不改变。如果无选中则，最后一个点选中则最后一个点改变
                        TargetChart[TargetChart.CTGCount - 1].MoveManageTo(e.GetPosition(TargetChart), 5);
                        // Clearing the state during a drag means releasing the button ends the
                        // shape, and later button-up moves no longer resize it.
                        DrawLineManager.Instance.DrawLineState = DrawLineState.None;
                    }
                }
            }
            else
            {
                //如果已经在划线，画继续修改未释放部分
                if (DrawLineManager.Instance.DrawLineState == DrawLineState.AddDrawLine && TargetChart.IsMouseCaptured && TargetChart.CTGCount > 0)
                {
                    // 从辅助线最后一个开值一个一个判断，如果已选中，则最后一个选中的的点不改变。如果无选中则，最后一个点选中则最后一个点改变
                    TargetChart[TargetChart.CTGCount - 1].MoveManageTo(e.GetPosition(TargetChart), 5);
                }
            }
        }
    }
}
