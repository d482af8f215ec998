/*
 * Abstract base for the drawing tools; it keeps the target chart, the draw being built and the
 * drag flag. A subclass OnMouseDown calls CheckAndUpdateTargetChart, may gate and clamp the click
 * with BaseOnMouseDown, and then calls AddNewLine. AddNewLine adds the draw and captures the
 * mouse. OnMouseMove drags the draw while the button is pressed. OnMouseUp normalizes the newest
 * item, resets the tool to Pointer and releases the capture. CreateToolInstance maps a tool type
 * to its class.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using LANBENOR.ChartControls.ToolsBar;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 标准的工具箱
    /// </summary>
    public abstract class ToolBaseObject : ITool
    {
        private Cursor toolCursor;
        private Point startPoint;
        /// <summary>
        /// Set only by BaseOnMouseDown; TRectangleBase compares mouse moves against it.
        /// </summary>
        protected Point _lastPoint;
        private bool isDraw;
        /// <summary>
        /// The draw added by the most recent AddNewLine; OnMouseMove does nothing until it is set.
        /// </summary>
        private CustomBaseDraw targetDraw;
        /// <summary>
        /// Display id of the chart's main collection, taken by CheckAndUpdateTargetChart and used
        /// as the prefix in GenerateNewId.
        /// </summary>
        private string defaultId;
        protected MoveLimitState IsMoveOverLimit;
        protected ToolBaseObject() { }

        public Cursor ToolCursor {
            get
            {
                return toolCursor;
            }
            set
            {
                toolCursor = value;
            }
        }

        private List<ICustomDraw> toolGraphics;

        public List<ICustomDraw> ToolGraphics
        {
            get
            {
                return toolGraphics;
            }
            private set
            {
                toolGraphics = value;
            }
        }

        private ChartControl targetChart;
        public ChartControl TargetChart
        {
            get
            {
                return targetChart;
            }
            protected set
            {
                targetChart = value;
            }
        }

        private ToolLineTypeEnum toolLieType;
        public ToolLineTypeEnum ToolLieType
        {
            get
            {
                return toolLieType;
            }
            protected set
            {
                toolLieType = value;
            }
        }

        public virtual void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Subclasses call this after CheckAndUpdateTargetChart, so the (0, 0) fallback applies
            // only when no chart was ever set.
            if (TargetChart == null)
                startPoint = new Point(0, 0);
            else
                startPoint = e.GetPosition(TargetChart);

            isDraw = true;
        }

        public bool BaseOnMouseDown(ref Point point)
        {
            // A non-None state refuses the click. AddDrawLine is also reset to None, so this click
            // ends the pending draw, while any other state keeps blocking.
            if (DrawLineManager.Instance.DrawLineState != DrawLineState.None)
            {
                if (DrawLineManager.Instance.DrawLineState == DrawLineState.AddDrawLine)
                    DrawLineManager.Instance.DrawLineState = DrawLineState.None;
                return false;
            }
            _lastPoint = point;
            // Needs TargetChart to be set, which callers do through CheckAndUpdateTargetChart
            // first.
            Rect client = TargetChart.GetChartDrawZoneRect();
            // Clamps into the draw zone. With Left 10, X 3 becomes 11 (one pixel inside); X past
            // Right becomes Right, and Y is held between Top and Bottom.
            if (point.X < client.Left)
                point.X = client.Left + 1;
            else if (point.X > client.Right)
                point.X = client.Right;

            if (point.Y < client.Top)
                point.Y = client.Top;
            else if (point.Y > client.Bottom)
                point.Y = client.Bottom;
            return true;
        }
        public virtual void OnMouseMove(object sender, MouseEventArgs e)
        {
            // All four conditions must hold: a press started by OnMouseDown, the button still
            // down, a chart, and a draw made by AddNewLine.
            if (e.LeftButton == MouseButtonState.Pressed && isDraw && TargetChart != null && targetDraw != null)
            {
                Point currentPoint = e.GetPosition(TargetChart);
                switch (targetDraw.ToolType)
                {
                    // Interval statistics and text move key point 2; other types move the key
                    // point that GetHitKeyPoint reports at the cursor. The item is looked up by
                    // Id, and a missing item is skipped.
                    case ToolLineTypeEnum.interval_statistics:
                    case ToolLineTypeEnum.Text:
                        {
                            TargetChart.CTGFindItem(targetDraw.Id)?.MoveManageTo(currentPoint, 2);
                            break;
                        }

                    default:
                        {
                            int result = targetDraw.GetHitKeyPoint(currentPoint);
                            TargetChart.CTGFindItem(targetDraw.Id)?.MoveManageTo(currentPoint, result);
                            break;
                        }
                }
            }
        }

        public virtual void OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            isDraw = false;
            //如果闭循环 工具精灵数量大于0，那么数量最新添加的一个进行重绘,确保图形签名
            if (TargetChart != null && TargetChart.CTGCount > 0)
            {
                // Normalizes the item at index CTGCount-1, which AddNewLine has just added when a
                // draw was started.
                TargetChart[TargetChart.CTGCount - 1].Normalize();
            }
            // Each tool draws a single shape and then hands control back to the pointer.
            DrawLineManager.Instance.SetToolType(ToolLineTypeEnum.Pointer);  //下次默认指针
            TargetChart?.ReleaseMouseCapture();
        }

        public bool IsDrawingArrow()
        {
            return false;
        }

        public ICustomDraw CreateGraphics()
        {
            return null;
        }

        public int AddOrUpdateGraphicList()
        {
            return 0;
        }

        public void InitStoreGraphics(object data) { }

        /// <summary>
        /// None gives null. ParallelLine maps to TState, Lang8Line to Draw8LineOperation and Eraser
        /// to ItemDeleteTool. Every type not matched above, Pointer included, falls through to
        /// ToolsCommon.
        /// </summary>
        public static ITool CreateToolInstance(ToolLineTypeEnum toolType)
        {
            switch (toolType)
            {
                case ToolLineTypeEnum.None:
                    return null;
                case ToolLineTypeEnum.SegLine:
                    return new ToolSegLine();
                case ToolLineTypeEnum.Line:
                    return new TLine();
                case ToolLineTypeEnum.Rectangle:
                    return new TRectangle();
                case ToolLineTypeEnum.Ellipse:
                    return new TEllipse();
                case ToolLineTypeEnum.HorizonLine:
                    return new THorizonLine();
                case ToolLineTypeEnum.ParallelLine:
                    return new TState();
                case ToolLineTypeEnum.PeriodLine:
                    return new TPeriodLine();
                case ToolLineTypeEnum.Lang5Line:
                    return new TLang5Line();
                case ToolLineTypeEnum.Lang8Line:
                    return new Draw8LineOperation();
                case ToolLineTypeEnum.GannLine:
                    return new TGann();
                case ToolLineTypeEnum.FibPeriodLine:
                    return new TFibPeriod();
                case ToolLineTypeEnum.Eraser:
                    return new ItemDeleteTool();
                case ToolLineTypeEnum.FibonacciLine:
                    return new TFibSpace();
                case ToolLineTypeEnum.Pointer:
                case ToolLineTypeEnum.PositionLine:
                case ToolLineTypeEnum.GoldenLine_Analysis:
                case ToolLineTypeEnum.interval_statistics:
                case ToolLineTypeEnum.Text:
                case ToolLineTypeEnum.VerticalLine:
                case ToolLineTypeEnum.HalfLine:
                case ToolLineTypeEnum.Lang3Line:
                case ToolLineTypeEnum.ArrowLine:
                case ToolLineTypeEnum.AmplitudeRuler:
                case ToolLineTypeEnum.WaveRuler:
                case ToolLineTypeEnum.ChannelLine:
                case ToolLineTypeEnum.SpeedResistance:
                default:
                    return new ToolsCommon();
            }
        }

        public void DeleteAll()
        {
        }

        /// <summary>
        /// 将图形添加到画布
        /// </summary>
        /// <param name="chartControl"></param>
        /// <param name="draw"></param>
        protected void AddNewLine(ChartControl chartControl, CustomBaseDraw draw)
        {
            // A null chart does nothing, and targetDraw keeps its previous value.
            if (chartControl != null)
            {
                // Runs before the draw is added, so the unselect call cannot reach the new draw.
                chartControl.CTGUnselectAll();
                draw.IsSelected = true;   //图形处于选中状态
                draw.IsNewItem = true;  //新建的图形
                draw.SetMainChart(chartControl);
                // The clip is taken from the draw-zone rect at creation time.
                draw.Clip = new RectangleGeometry(chartControl.GetChartDrawZoneRect());
                targetDraw = draw;
                chartControl.CTGAddGraphicItem(draw);
                // The capture keeps mouse events reaching the chart outside its bounds until
                // OnMouseUp releases it.
                chartControl.CaptureMouse();        //鼠标捕获
            }
        }

        protected bool CheckAndUpdateTargetChart(object sender)
        {
            // TargetChart is replaced whenever sender is a ChartControl, even when the method then
            // returns false because MainCollection is null; defaultId changes only on success.
            if (sender is ChartControl control)
            {
                TargetChart = control;
                if (TargetChart.MainCollection == null)
                    return false;
                defaultId = TargetChart.MainCollection.Id.DisplayId;
                return true;
            }
            return false;
        }

        protected string GenerateNewId()
        {
            // The id is the chart's display id, the tool type name and a millisecond timestamp,
            // joined with Define._Split.
            return defaultId + Define._Split + ToolLieType.ToString() + Define._Split + DateTime.Now.ToString("yyyyMMdd_HHmmssfff");
        }
    }
}
