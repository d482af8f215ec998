/*
 * Implements a chart tool that deletes drawn objects. Mouse moves switch the chart cursor between
 * a hover cursor and the tool cursor, depending on whether the pointer hits any object. A
 * non-right click removes the topmost object it hits. Both handlers return early unless
 * CheckAndUpdateTargetChart(sender) succeeds, and then work on TargetChart.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.IO;
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.ToolsBar;

internal sealed class ItemDeleteTool : ToolBaseObject
{
    protected Cursor HoverCursor;              //删除游标


    //删除工具的构造函数
    public ItemDeleteTool()
    {
        // If loading either cursor throws, the exception is swallowed, construction still
        // completes, and any remaining assignments are skipped.
        try
        {
            MemoryStream Cursor1 = new MemoryStream(CursorResources.yh());
            ToolCursor = new Cursor(Cursor1);

            MemoryStream Cursor2 = new MemoryStream(CursorResources.yi());
            HoverCursor = new Cursor(Cursor2);

        }
        catch(Exception)
        {}
    }

    public override void OnMouseDown(Object sender, MouseButtonEventArgs e)  //删除绘图对象
    {
        if (!CheckAndUpdateTargetChart(sender))
        {
            return;
        }

        Point Pt = e.GetPosition(TargetChart);

        //最新绘制的在最后，需倒查
        CustomBaseDraw BaseDrawHit = null;
        // Scans from the last index down so the most recently drawn object wins where objects
        // overlap; GetHitKeyPoint returning 0 counts as a hit.
        for (int x = TargetChart.CTGCount - 1; x >= 0; x--)
        {
            CustomBaseDraw BaseDraw = TargetChart[x];
            if (BaseDraw.GetHitKeyPoint(Pt) == 0)
            {
                BaseDrawHit = BaseDraw;
                break;
            }
        }

        // This check comes after the hit test, so a right click never deletes, even over an
        // object.
        if (e.ChangedButton == MouseButton.Right)
        {
            e.Handled = true;  //不触发右键菜单
            return;
        }

        if (BaseDrawHit != null)
        {
            BaseDrawHit.IsSelected = true;
            TargetChart.CTGDeleteItem(BaseDrawHit);
        }
    }

    public override void OnMouseMove(Object sender, MouseEventArgs e)   //切换光标
    {
        if (!CheckAndUpdateTargetChart(sender))
        {
            return;
        }

        Point Pt = e.GetPosition(TargetChart);

        //鼠标按下则不处理，判断在绘图对象上，设置光标切换
        if (e.LeftButton != MouseButtonState.Pressed)
        {
            Cursor BaseDrawHitCursor = null;
            // Only whether some non-null object is hit matters here, so the scan order is
            // irrelevant.
            for (int x = 0; x < TargetChart.CTGCount; x++)
            {
                if (TargetChart[x] != null && TargetChart[x].GetHitKeyPoint(Pt) == 0)
                {
                    BaseDrawHitCursor = HoverCursor;
                    break;
                }
            }

            if (BaseDrawHitCursor != null)
            {
                TargetChart.Cursor = BaseDrawHitCursor;
            }
            else
            {
                TargetChart.Cursor = ToolCursor;
            }
        }
    }
}
