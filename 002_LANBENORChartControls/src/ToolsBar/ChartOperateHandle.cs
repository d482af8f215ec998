/*
 * Implements the default pointer tool for a chart: selecting drawn graphics, moving them, dragging
 * their key points and extending the newest graphic. The three mouse handlers share state.
 * OnMouseDown picks a mode and captures the mouse; OnMouseMove acts on that mode while captured
 * and otherwise sets a hover cursor; OnMouseUp ends the gesture and resets to None. The hover
 * cursor matters because OnMouseDown treats an arrow cursor as a press on empty space.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// Adds a query that is true only while the tool is moving whole graphics.
    /// </summary>
    public interface ITool : IOperation
    {
        bool IsDrawingArrow();
    }

    /// <summary>
    /// ChartControl的基本操作工具
    /// </summary>
    public class ChartOperateTool : ToolBaseObject, ITool
    {
        /// <summary>
        /// Draging moves all selected graphics by the mouse offset. Dragging moves one key point of
        /// a single graphic. Drawing moves a key point of the most recently added graphic.
        /// </summary>
        private enum ChartOpMode
        {
            None,
            Draging,
            Dragging,
            Drawing
        }

        /// <summary>
        /// Win32 call that moves the system cursor to screen coordinates; it keeps the pointer
        /// inside the drawing zone during a drag.
        /// </summary>
        [DllImport("user32.dll")]
        public extern static int SetCursorPos(int x, int y);

        private Point mouseDownPoint = new Point(0, 0);
        private Point mouseMovePoint;

        private CustomBaseDraw drawing;
        /// <summary>
        /// Key-point index from GetHitKeyPoint for the graphic in drawing; it is passed back to
        /// MoveManageTo while dragging.
        /// </summary>
        private int drawingIndex;

        private ChartOpMode currentMode;

        public ChartOperateTool()
        {
            ToolCursor = Cursors.Arrow;
        }

        public bool IsDrawingArrow()
        {
            if (currentMode != ChartOpMode.Draging)
            {
                return false;
            }
            return true;
        }

        public override void OnMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseDown(sender, e);
            if (!CheckAndUpdateTargetChart(sender))
                return;

            // Hover sets an arrow only when nothing is under the pointer, so this clears the
            // selection and starts no gesture or capture.
            if (TargetChart.Cursor == Cursors.Arrow)
            {
                TargetChart.CTGUnselectAll();
                return;
            }

            Point point = e.GetPosition(TargetChart);
            currentMode = ChartOpMode.None;
            CustomBaseDraw item = null;
            // 对于处于FIT_STATUS状态的GraphicData对象，倒序查找检查点是否命中，则进入DRAG_STATUS状态
            for (int i = TargetChart.CTGCount - 1; i >= 0; i--)
            {
                CustomBaseDraw ctg = TargetChart[i];
                if (ctg != null && ctg.IsSelected)
                {
                    // Results above zero are treated as a key-point index and zero as a hit on the
                    // body; any other value counts as a miss.
                    int num2 = ctg.GetHitKeyPoint(point);
                    if (num2 > 0)
                    {
                        currentMode = ChartOpMode.Dragging;
                        this.drawing = ctg;
                        this.drawingIndex = num2;
                        // Only the grabbed graphic stays selected.
                        TargetChart.CTGUnselectAll();
                        ctg.IsSelected = true;
                        break;
                    }
                }

            }
            if (currentMode == ChartOpMode.None)
            {
                // 如果在上面寻找的过程中没有命中，就要寻找一遍，看看是否命中fit_status的对象。如果命中，进入fit_status
                for (int i = TargetChart.CTGCount - 1; i >= 0; i--)
                {
                    var ctg = TargetChart[i];
                    if (ctg != null && ctg.GetHitKeyPoint(point) == 0)
                    {
                        item = ctg;
                        break;
                    }
                }
                // 还没命中，退出fit，不进入任何状态
                if (item != null)
                {
                    // 命中，进入fit状态
                    currentMode = ChartOpMode.Draging;
                    // 没有按住Ctrl不能叠加
                    if (Keyboard.Modifiers != ModifierKeys.Control && !item.IsSelected)
                        TargetChart.CTGUnselectAll();
                    // 选中
                    item.IsSelected = true;
                    // 设置为十字形光标
                    TargetChart.Cursor = Cursors.SizeAll;
                }
            }
            if (currentMode == ChartOpMode.None)
            {
                // 按Ctrl不能取消
                if (Keyboard.Modifiers != ModifierKeys.Control)
                    TargetChart.CTGUnselectAll();
                // With no hit the press becomes Drawing, which later moves key point 5 of the last
                // graphic in the chart.
                currentMode = ChartOpMode.Drawing;
            }
            // 不论如何都要重新设置mouse_down_position
            mouseDownPoint = point;
            // Capture is what OnMouseMove and OnMouseUp check to know a gesture is in progress.
            TargetChart.CaptureMouse();

        }

        public override void OnMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!CheckAndUpdateTargetChart(sender))
                return;
            Point point = e.GetPosition(TargetChart);
            if (point.Equals(mouseMovePoint))
            {
                return;
            }
            if (e.MiddleButton == MouseButtonState.Pressed)
            {
                TargetChart.Cursor = Cursors.Arrow;
                return;
            }
            if (e.LeftButton != MouseButtonState.Pressed && e.RightButton != MouseButtonState.Pressed) // no mouse down
            {
                Cursor cursor = null;
                // Scans in forward order. The first key-point hit sets its handle cursor and stops
                // the scan; a body hit sets SizeAll but keeps scanning, so a later key-point hit
                // can override it.
                for (int i = 0; i < TargetChart.CTGCount; i++)
                {
                    CustomBaseDraw ctg = TargetChart[i];
                    if (ctg != null)
                    {
                        int num2 = ctg.GetHitKeyPoint(point);
                        if (num2 > 0)
                        {
                            cursor = ctg.GetManageCursor(num2);
                            break;
                        }
                        if (num2 == 0)
                            cursor = Cursors.SizeAll;
                    }
                }
                if (cursor == null)
                    cursor = Cursors.Arrow;
                TargetChart.Cursor = cursor;

            }
            else
            {
                if (!TargetChart.IsMouseCaptured)
                    return;
                if (currentMode == ChartOpMode.Dragging
                    || currentMode == ChartOpMode.Draging)
                {
                    Rect rect = TargetChart.GetChartDrawZoneRect();
                    // The point is pulled one pixel inside the zone and the system cursor is moved
                    // there, so a drag cannot carry a graphic outside the drawing area.
                    if (point.X < rect.Left || point.X > rect.Right || point.Y < rect.Top || point.Y > rect.Bottom)
                    {
                        if (point.X < rect.Left)
                            point.X = rect.Left + 1;
                        if (point.X > rect.Right)
                            point.X = rect.Right - 1;
                        if (point.Y < rect.Top)
                            point.Y = rect.Top + 1;
                        if (point.Y > rect.Bottom)
                            point.Y = rect.Bottom - 1;
                        Point point2 = TargetChart.PointToScreen(point);
                        SetCursorPos((int)point2.X, (int)point2.Y);
                    }
                }
                // mouseDownPoint advances on every move, so offsets are per step. A press at
                // (100,50) followed by a move to (104,47) gives (4,-3), and the next move is
                // measured from (104,47).
                double offsetX = point.X - mouseDownPoint.X;
                double offsetY = point.Y - mouseDownPoint.Y;
                mouseDownPoint = point;
                if (currentMode == ChartOpMode.Dragging && drawing != null)
                {
                    drawing.MoveManageTo(point, drawingIndex);
                }
                if (currentMode == ChartOpMode.Draging)
                {
                    TargetChart.CTGMoveGraphic(offsetX, offsetY);
                }
                // Guarded because the chart may hold no graphics.
                if (currentMode == ChartOpMode.Drawing && TargetChart.CTGCount - 1 >= 0)
                {
                    TargetChart[TargetChart.CTGCount - 1].MoveManageTo(point, 5);
                }
            }
        }

        public override void OnMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!CheckAndUpdateTargetChart(sender))
                return;
            // Without capture no gesture was started here, so only the cursor and mode are reset.
            if (!TargetChart.IsMouseCaptured)
            {
                TargetChart.Cursor = Cursors.Arrow;
                currentMode = ChartOpMode.None;
                return;
            }
            // 如果处于下缩拉伸模式，要结束拉伸模式，则所有选中对象Normalize
            if (drawing != null)
            {
                // The graphic whose key point was dragged is normalized, then the reference is
                // cleared so the next press starts fresh.
                drawing.Normalize();
                drawing = null;
            }
            // 鼠标弹起,也要结束showMenu
            if (currentMode == ChartOpMode.Dragging && e.ChangedButton == MouseButton.Right)
                e.Handled = true;
            // A right-button release in Dragging was marked handled above, which stops it
            // travelling further along the event route. Capture is then released and the tool
            // returns to None.
            TargetChart.ReleaseMouseCapture();
            TargetChart.Cursor = Cursors.Arrow;
            currentMode = ChartOpMode.None;
        }
    }
}
