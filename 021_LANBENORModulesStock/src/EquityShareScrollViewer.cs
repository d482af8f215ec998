/*
 * Overrides OnMouseWheel with an empty body and no base call, leaving e.Handled unset, so
 * ScrollViewer's own wheel scrolling never runs.
 */
using System.Windows.Controls;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 权益变动自定义ScrollViewer。 当它作为父Grid的子部件时，
    /// 它自己不处理滚轮事件，滚轮事件交由父部件来处理。
    /// </summary>
    public class EquityShareScrollViewer : ScrollViewer
    {
        protected override void OnMouseWheel(System.Windows.Input.MouseWheelEventArgs e)
        {
        }

    }
}
