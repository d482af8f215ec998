/*
 * WPF element that draws one main item collection and any number of assist collections on stacked
 * DrawingVisual layers: chart, extra data, mouse-over, user drawings, then cursor on top.
 * ForceDraw lays every collection out in the same zone, gives them one shared Y range, and draws
 * scales and data. It then repaints the extra layer, re-projects user drawings from their stored
 * date/value points, and redraws the cursor. Mouse and keyboard input is routed to drawing tools,
 * drag panning, wheel zoom, Ctrl-click range selection or cursor stepping. Cursor moves are raised
 * through CursorMoved and mirrored to linked charts, and moves or zooms that need more data raise
 * DataQueried.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.ChartControls.ToolsBar;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 图表控件：一个主数据集和若干辅助数据集画在同一区域，带坐标轴、十字光标、
    /// 附加绘制层和用户画线。主数据集决定横向位置，纵向范围取所有数据集的并集。
    /// </summary>
    public class ChartControl : FrameworkElement, IDisposable
    {
        #region 成员变量

        /// <summary>
        /// Base pixel pitch of one item at zoom 1. CurrentZoomCount multiplies it, and
        /// CTGGetItemXDistance returns it when there is no main collection.
        /// </summary>
        private const double DefaultItemStep = 8d;

        /// <summary>
        /// Child order sets drawing order: the chart is at the bottom and the cursor on top. User
        /// drawings are inserted just before cursorVisual, so the cursor always stays above them.
        /// </summary>
        private readonly VisualCollection visuals;
        private readonly DrawingVisual chartVisual = new DrawingVisual();
        private readonly DrawingVisual extraVisual = new DrawingVisual();
        private readonly DrawingVisual mouseOverVisual = new DrawingVisual();
        private readonly DrawingVisual cursorVisual = new DrawingVisual();
        /// <summary>
        /// User drawings; each is also a child visual in visuals, so the two must be changed
        /// together (see CTGAddGraphicItem and CTGDeleteItem).
        /// </summary>
        private readonly List<CustomBaseDraw> customGraphics = new List<CustomBaseDraw>();
        private readonly List<ChartItemCollection> assistCollections = new List<ChartItemCollection>();
        private readonly List<IExtraDataDraw> extraDataDraws = new List<IExtraDataDraw>();
        /// <summary>
        /// Charts that receive this chart's cursor position. The link is one-way per AddConnection
        /// call.
        /// </summary>
        private readonly List<ChartControl> connections = new List<ChartControl>();
        /// <summary>
        /// One tool instance per tool type, created on first use by CurrentTool and reused
        /// afterwards.
        /// </summary>
        private readonly Dictionary<ToolLineTypeEnum, ITool> tools = new Dictionary<ToolLineTypeEnum, ITool>();

        private ChartItemCollection mainCollection;
        /// <summary>
        /// Last cursor position in element coordinates, or null when no cursor is shown. ForceDraw
        /// redraws the cursor here after a relayout.
        /// </summary>
        private Point? cursorPoint;
        /// <summary>
        /// Point where a left-button drag started. It moves forward each time whole item steps are
        /// consumed, and is cleared on mouse up or leave.
        /// </summary>
        private Point? dragStart;
        /// <summary>
        /// Tells a drag that panned the chart apart from a click, so Ctrl-click selection fires
        /// only when no panning happened.
        /// </summary>
        private bool isDragMoved;
        private int currentZoomCount = 1;
        /// <summary>
        /// True once a layout with a main collection and non-zero width exists. Only then are user
        /// drawings' screen points meaningful enough to convert back to values before the next
        /// layout.
        /// </summary>
        private bool hasLayout;

        #endregion

        #region 构造

        public ChartControl()
        {
            // The collection is parented to this element; VisualChildrenCount and GetVisualChild
            // expose it to WPF.
            visuals = new VisualCollection(this);
            visuals.Add(chartVisual);
            visuals.Add(extraVisual);
            visuals.Add(mouseOverVisual);
            visuals.Add(cursorVisual);
            Focusable = true;
            ClipToBounds = true;
            XScaleDock = XScaleDock.Bottom;
            YScaleDock = YScaleDock.Right;
            XScaleFormat = "yyyy-MM-dd";
            YScaleFormat = "F2";
            YCursorFormat = "F2";
            XColumnCount = 4;
            YColumnCount = 1;
            XScaleLineThickness = 1d;
            YScaleLineThickness = 1d;
            YScaleWidth = 60d;
            XScaleHeight = 20d;
            FontSize = 12d;
            Background = Brushes.Transparent;
            Foreground = Brushes.Gray;
            GridBrush = new SolidColorBrush(Color.FromArgb(0x60, 0x80, 0x80, 0x80));
            CursorBrush = Brushes.Gray;
            IsScalesOptimized = true;
            ShowAfterVolumeZone = true;
            // Every resize recalculates the layout, because the draw zone and item positions
            // depend on ActualWidth and ActualHeight.
            SizeChanged += (s, e) => ForceDraw();
        }

        #endregion

        #region 事件

        /// <summary>
        /// Raised with the items under the cursor when it moves, and with a removal flag when the
        /// cursor is cleared.
        /// </summary>
        public event EventHandler<CursorMovedRoutedEventArgs> CursorMoved;

        /// <summary>
        /// Raised when a move or zoom returns a query for more data. The handler is expected to
        /// supply the data.
        /// </summary>
        public event EventHandler<QueryDataEventArgs> DataQueried;

        /// <summary>
        /// Raised on Ctrl + left click or drag with the items whose dates fall between the two
        /// ends.
        /// </summary>
        public event EventHandler<SelectItemsEventArgs> SelectItems;

        /// <summary>
        /// Receives the command for the arrow and Delete keys after the chart has handled them
        /// itself.
        /// </summary>
        public event Action<CommandEnum> OnChartKeyDown;

        #endregion

        #region 属性

        /// <summary>
        /// Read-only; use SetMainCollection so master links and item spacing are set.
        /// </summary>
        public ChartItemCollection MainCollection
        {
            get { return mainCollection; }
        }

        /// <summary>
        /// Returns the live list. Collections added here directly still get their master set at the
        /// next layout, but no redraw happens.
        /// </summary>
        public IList<ChartItemCollection> AssistCollections
        {
            get { return assistCollections; }
        }

        public XScaleDock XScaleDock { get; set; }

        public YScaleDock YScaleDock { get; set; }

        /// <summary>
        /// X 轴刻度格式；用分号分隔时依次用于各个刻度，空的不显示
        /// </summary>
        public string XScaleFormat { get; set; }

        /// <summary>
        /// Y 轴刻度格式：数值格式（F2、P2）或复合格式（{0:N2}%）
        /// </summary>
        public string YScaleFormat { get; set; }

        public string YCursorFormat { get; set; }

        public int XColumnCount { get; set; }

        /// <summary>
        /// Y 轴刻度的列数：2 表示左右两边都标（右边标涨跌幅）
        /// </summary>
        public int YColumnCount { get; set; }

        public double XScaleLineThickness { get; set; }

        public double YScaleLineThickness { get; set; }

        /// <summary>
        /// Width reserved for Y labels on each side that shows them (see GetChartDrawZoneRect).
        /// </summary>
        public double YScaleWidth { get; set; }

        /// <summary>
        /// Height reserved for the X labels at the top or bottom.
        /// </summary>
        public double XScaleHeight { get; set; }

        public double FontSize { get; set; }

        public Brush Background { get; set; }

        public Brush Foreground { get; set; }

        public Brush GridBrush { get; set; }

        public Brush CursorBrush { get; set; }

        public bool IsMainChart { get; set; }

        public bool ShowDot { get; set; }

        public E_K_LINE_TYPE LineType { get; set; }

        /// <summary>
        /// 尽量减少 Y 轴刻度，避免文字重叠
        /// </summary>
        public bool IsScalesOptimized { get; set; }

        public bool ShowAfterVolumeZone { get; set; }

        /// <summary>
        /// SetDrawingStartDate 是否生效
        /// </summary>
        public bool UseTargetStartIndex { get; set; }

        /// <summary>
        /// 右侧留出的空白单元数
        /// </summary>
        public int GapNum { get; set; }

        /// <summary>
        /// 缩放倍数：单元间距为默认值乘以它
        /// </summary>
        public int CurrentZoomCount
        {
            get { return currentZoomCount; }
            set
            {
                // Values below 1 become 1. Spacing is only changed for collections without a fixed
                // visible count. Example: zoom 3 gives step 24, span Round(6) = 6 and distance 18;
                // zoom 1 gives span 2 and distance 6.
                currentZoomCount = Math.Max(1, value);
                if (mainCollection != null && mainCollection.FixedVisibleCount <= 0)
                {
                    double step = DefaultItemStep * currentZoomCount;
                    mainCollection.ItemXSpan = Math.Max(1d, Math.Round(step / 4));
                    mainCollection.ItemXDistance = step - mainCollection.ItemXSpan;
                }
            }
        }

        public bool Disposed { get; private set; }

        #endregion

        #region 可视树

        protected override int VisualChildrenCount
        {
            get { return visuals.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return visuals[index];
        }

        #endregion

        #region 数据集

        public void SetMainCollection(ChartItemCollection collection, bool isRedraw = true, bool isResetPosition = true)
        {
            // Null is accepted. The assist collections then get a null master, and the next
            // ForceDraw draws an empty chart.
            mainCollection = collection;
            if (collection != null)
            {
                // The main collection positions itself, so it has no master.
                collection.MasterCollection = null;
                if (isResetPosition)
                {
                    collection.CurrentPosition = -1;
                }
                // Assigning the property to itself reapplies the current zoom spacing to the new
                // collection.
                CurrentZoomCount = currentZoomCount;
            }
            foreach (ChartItemCollection assist in assistCollections)
            {
                assist.MasterCollection = collection;
            }
            if (isRedraw)
            {
                ForceDraw();
            }
        }

        public void AddAssistCollection(ChartItemCollection collection, bool isRedraw = true, bool isResetPosition = true)
        {
            if (collection == null)
            {
                return;
            }
            // The assist takes its horizontal positions from the current main collection. The list
            // does not check whether the collection was already added.
            collection.MasterCollection = mainCollection;
            assistCollections.Add(collection);
            if (isRedraw)
            {
                ForceDraw();
            }
        }

        /// <summary>
        /// No redraw happens; call ForceDraw afterwards.
        /// </summary>
        public void ClearAssistCollections()
        {
            assistCollections.Clear();
        }

        /// <summary>
        /// 联动：本图表的光标移动时，同步显示对方图表同一日期的光标
        /// </summary>
        public void AddConnection(ChartControl chart)
        {
            // Null, this chart itself and charts already linked are ignored. To mirror cursors in
            // both directions, call this on each chart.
            if (chart != null && chart != this && !connections.Contains(chart))
            {
                connections.Add(chart);
            }
        }

        /// <summary>
        /// The main collection comes first, so it is drawn beneath the assists and measured first
        /// for the Y range.
        /// </summary>
        private IEnumerable<ChartItemCollection> AllCollections()
        {
            if (mainCollection != null)
            {
                yield return mainCollection;
            }
            foreach (ChartItemCollection assist in assistCollections)
            {
                yield return assist;
            }
        }

        #endregion

        #region 布局

        /// <summary>
        /// 数据绘制区域（去掉坐标轴）
        /// </summary>
        public Rect GetChartDrawZoneRect()
        {
            double width = ActualWidth;
            double height = ActualHeight;
            // Two Y columns reserve label space on both sides whatever the dock. Example: width
            // 400, YScaleWidth 60, right dock, one column gives left 0 and right 60, so the zone
            // is 340 wide.
            double left = YScaleDock == YScaleDock.Left || YScaleDock == YScaleDock.BOTH || YColumnCount == 2 ? YScaleWidth : 0d;
            double right = YScaleDock == YScaleDock.Right || YScaleDock == YScaleDock.BOTH || YColumnCount == 2 ? YScaleWidth : 0d;
            double top = XScaleDock == XScaleDock.Top || XScaleDock == XScaleDock.BOTH ? XScaleHeight : 0d;
            double bottom = XScaleDock == XScaleDock.Bottom || XScaleDock == XScaleDock.BOTH ? XScaleHeight : 0d;
            // If the axes would leave no room, the whole element is used as the zone instead of a
            // negative-size rectangle.
            if (width - left - right <= 0 || height - top - bottom <= 0)
            {
                return new Rect(0, 0, Math.Max(0, width), Math.Max(0, height));
            }
            return new Rect(left, top, width - left - right, height - top - bottom);
        }

        /// <summary>
        /// 最后一个数据单元中心的位置（画线工具不超过它）
        /// </summary>
        public Point GetChartMaxPoint()
        {
            Rect zone = GetChartDrawZoneRect();
            if (mainCollection == null || mainCollection.IsEmpty)
            {
                return new Point(zone.Right, zone.Bottom);
            }
            ChartItem last = mainCollection.Items[mainCollection.Items.Count - 1];
            // Passing true gets the centre of the last item, which the drawing tools use as their
            // right limit. Y is always the zone bottom.
            Point point = mainCollection.ConvertFromValuePoint(new ValuePoint { Date = last.Date, Value = last.Value }, true);
            return new Point(Math.Min(zone.Right, point.X), zone.Bottom);
        }

        private Rect GetItemsZone()
        {
            Rect zone = GetChartDrawZoneRect();
            if (GapNum > 0 && mainCollection != null && mainCollection.FixedVisibleCount <= 0)
            {
                // Example: GapNum 2 with distance 6 and span 2 reserves 16 px on the right for
                // items.
                double gap = GapNum * (mainCollection.ItemXDistance + mainCollection.ItemXSpan);
                if (gap < zone.Width)
                {
                    zone.Width -= gap;
                }
            }
            return zone;
        }

        private void LayoutCollections()
        {
            if (mainCollection == null)
            {
                return;
            }
            Rect zone = GetItemsZone();
            // Assists are laid out after the main collection because their X positions follow it.
            // Their master is reassigned each pass, so the link is current even if they were added
            // directly to the list.
            mainCollection.Layout(zone);
            foreach (ChartItemCollection assist in assistCollections)
            {
                assist.MasterCollection = mainCollection;
                assist.Layout(zone);
            }
            double max = double.MinValue;
            double min = double.MaxValue;
            foreach (ChartItemCollection collection in AllCollections())
            {
                collection.ChartMaxMinValue = null;
                // Only non-empty collections with visible items that ask for a range contribute.
                // Ranges that are NaN or infinite are skipped, so they cannot spoil the union.
                if (collection.IsEmpty || collection.VisiableItemCount == 0 || !collection.IsNeedCalMaxAndMin)
                {
                    continue;
                }
                double collectionMax = collection.GetMaxValue();
                double collectionMin = collection.GetMinValue();
                if (double.IsNaN(collectionMax) || double.IsNaN(collectionMin) || double.IsInfinity(collectionMax) || double.IsInfinity(collectionMin))
                {
                    continue;
                }
                max = Math.Max(max, collectionMax);
                min = Math.Min(min, collectionMin);
            }
            // If any collection asks for a zero line, 0 is pulled into the range. Example: ranges
            // [5, 12] and [-3, 4] give [-3, 12]; with a zero request, [5, 12] alone becomes [0,
            // 12].
            if (max >= min && AllCollections().Any(c => c.IsAddZeroYScale))
            {
                max = Math.Max(max, 0d);
                min = Math.Min(min, 0d);
            }
            // If nothing contributed, max is still double.MinValue below min, and every collection
            // gets a null range.
            MaxMinValue range = max >= min ? new MaxMinValue(max, min) : null;
            foreach (ChartItemCollection collection in AllCollections())
            {
                // Every collection gets the same range, so all share one Y scale. The Y distance
                // is calculated before the points that depend on it.
                collection.ChartMaxMinValue = range;
                collection.CalculateYDistance();
                collection.CalculateCollectionPoints();
            }
        }

        #endregion

        #region 绘制

        /// <summary>
        /// 重新计算并绘制
        /// </summary>
        /// <param name="isResetPosition">回到最新数据</param>
        /// <param name="isRecalculate">重新计算坐标</param>
        /// <param name="force">数据集为空时也重画</param>
        /// <param name="isRedrawCursor">重画光标</param>
        /// <param name="isKeepCursor">保持光标位置</param>
        /// <param name="tag">保留</param>
        public void ForceDraw(bool isResetPosition = false, bool isRecalculate = true, bool force = false, bool isRedrawCursor = true, bool isKeepCursor = false, object tag = null)
        {
            if (Disposed)
            {
                return;
            }
            // With no main collection, only the background is drawn and the collections are kept.
            // Pass force to redraw anyway.
            if (mainCollection == null && !force)
            {
                DrawEmptyChart(false);
                return;
            }
            // Start position -1 returns a scrollable collection to the newest data; fixed-count
            // collections keep their position.
            if (isResetPosition && mainCollection != null && mainCollection.FixedVisibleCount <= 0)
            {
                mainCollection.iStartPosition = -1;
            }
            if (isRecalculate)
            {
                // 画线跟着数据走：按旧的布局把屏幕点换成值点，重新布局后再换回来
                if (hasLayout)
                {
                    // This uses the old layout: screen points become date/value points here, and
                    // the loop after the redraw turns them back into screen points under the new
                    // layout. Drawings therefore stay on the same data when the chart pans, zooms
                    // or resizes.
                    foreach (CustomBaseDraw draw in customGraphics)
                    {
                        draw.UpdatePointsValue();
                        ConvertCustomGraphicsCoordiate(draw);
                    }
                }
                LayoutCollections();
                hasLayout = mainCollection != null && ActualWidth > 0;
            }
            using (DrawingContext context = chartVisual.RenderOpen())
            {
                IDrawingContext dc = new WpfDrawingContext(context);
                DrawBackground(context);
                if (mainCollection != null)
                {
                    DrawScales(context);
                    foreach (ChartItemCollection collection in AllCollections())
                    {
                        // Each collection's ChartDrawList children are drawn right after it, so
                        // they sit above their own collection and below later ones.
                        collection.Draw(dc);
                        if (collection.ChartDrawList != null)
                        {
                            foreach (ChartItemCollection item in collection.ChartDrawList)
                            {
                                item.Draw(dc);
                            }
                        }
                    }
                }
            }
            // The extra layer is always repainted after the chart layer, so it matches the new
            // layout.
            ForceRefreshExtraData();
            foreach (CustomBaseDraw draw in customGraphics)
            {
                ConvertCustomGraphicsCoordiateBack(draw);
                draw.UpdatePoints();
                // The clip keeps drawings out of the axis label areas.
                draw.Clip = new RectangleGeometry(GetChartDrawZoneRect());
                draw.RefreshDrawing(true);
            }
            // The cursor is redrawn without notify, so a redraw raises no CursorMoved and touches
            // no linked chart.
            if (isRedrawCursor && cursorPoint.HasValue && (isKeepCursor || mainCollection != null))
            {
                DrawCursor(cursorPoint.Value, false);
            }
        }

        /// <summary>
        /// 只画背景和边框
        /// </summary>
        public void DrawEmptyChart(bool isClearCollections = true)
        {
            // With the default true, all collections are dropped, not just hidden. The
            // user-drawing visuals and the mouse-over layer are left as they are.
            if (isClearCollections)
            {
                mainCollection = null;
                assistCollections.Clear();
            }
            using (DrawingContext context = chartVisual.RenderOpen())
            {
                DrawBackground(context);
            }
            // Opening and closing a visual's context without drawing replaces its content with
            // nothing, which clears the extra layer.
            using (extraVisual.RenderOpen())
            {
            }
            RemoveCursor();
        }

        private void DrawBackground(DrawingContext context)
        {
            Rect all = new Rect(0, 0, Math.Max(0, ActualWidth), Math.Max(0, ActualHeight));
            context.DrawRectangle(Background, null, all);
            Rect zone = GetChartDrawZoneRect();
            if (XScaleLineThickness > 0 || YScaleLineThickness > 0)
            {
                // The border around the draw zone uses the thicker of the two scale line
                // thicknesses, and the pen is frozen because it is not changed afterwards.
                Pen border = new Pen(GridBrush, Math.Max(XScaleLineThickness, YScaleLineThickness));
                border.Freeze();
                context.DrawRectangle(null, border, zone);
            }
        }

        private FormattedText CreateText(string text, Brush brush)
        {
            // A null text becomes empty and a null brush falls back to Foreground. The size comes
            // from FontSize.
            return new FormattedText(text ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(FontConst.DefaultDigitalFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal), FontSize, brush ?? Foreground);
        }

        /// <summary>
        /// 按格式显示数值：复合格式（含 {0）用 string.Format，否则用 ToString
        /// </summary>
        public static string FormatValue(double value, string format)
        {
            // Without a format, the value is shown with the default ToString in the current
            // culture.
            if (string.IsNullOrEmpty(format))
            {
                return value.ToString(CultureInfo.CurrentCulture);
            }
            // Examples: 3.5 with "{0:N2}%" gives "3.50%"; 12.345 with "F2" gives "12.35".
            // Separators follow the current culture.
            if (format.Contains("{0"))
            {
                return string.Format(CultureInfo.CurrentCulture, format, value);
            }
            return value.ToString(format, CultureInfo.CurrentCulture);
        }

        private void DrawScales(DrawingContext context)
        {
            Rect zone = GetChartDrawZoneRect();
            Pen gridPen = new Pen(GridBrush, Math.Max(0.5, YScaleLineThickness));
            gridPen.DashStyle = DashStyles.Dash;
            gridPen.Freeze();
            // Y scales come only from the main collection; assists share its range through
            // LayoutCollections.
            IList<Scale<double>> yScales = mainCollection.GetYAxisScales(mainCollection.CoordinateType);
            double lastLabelY = double.NegativeInfinity;
            foreach (Scale<double> scale in yScales)
            {
                // Scales more than half a pixel outside the zone are skipped. Positions are
                // snapped so one-pixel lines stay sharp.
                if (scale.Pos < zone.Top - 0.5 || scale.Pos > zone.Bottom + 0.5)
                {
                    continue;
                }
                double y = PointSnapper.SnapValue(scale.Pos);
                if (YScaleLineThickness > 0)
                {
                    context.DrawLine(gridPen, new Point(zone.Left, y), new Point(zone.Right, y));
                }
                FormattedText text = CreateText(FormatValue(scale.Value, YScaleFormat), Foreground);
                // The grid line is drawn even when its label is dropped. With scales ordered top
                // to bottom, a label less than one text height below the last drawn label is
                // skipped.
                if (IsScalesOptimized && y - lastLabelY < text.Height)
                {
                    continue;
                }
                lastLabelY = y;
                // The label is centred on the line but kept inside the element's height.
                double textY = Math.Max(0, Math.Min(ActualHeight - text.Height, y - text.Height / 2));
                if (YScaleDock == YScaleDock.Right || YScaleDock == YScaleDock.BOTH)
                {
                    context.DrawText(text, new Point(zone.Right + 2, textY));
                }
                else if (YScaleDock == YScaleDock.Inside)
                {
                    context.DrawText(text, new Point(zone.Left + 2, textY));
                }
                if (YScaleDock == YScaleDock.Left || YScaleDock == YScaleDock.BOTH || YColumnCount == 2)
                {
                    context.DrawText(text, new Point(Math.Max(0, zone.Left - text.Width - 2), textY));
                }
                // The second column shows AssistValue as a percentage; for example, 0.0123 gives
                // 1.23 % in the current culture's style.
                if (YColumnCount == 2 && YScaleDock != YScaleDock.BOTH)
                {
                    FormattedText assist = CreateText(scale.AssistValue.ToString("P2", CultureInfo.CurrentCulture), Foreground);
                    context.DrawText(assist, new Point(zone.Right + 2, textY));
                }
            }
            if (XScaleDock == XScaleDock.None)
            {
                return;
            }
            // Several formats separated by semicolons apply in order, one per scale. Example:
            // "yyyy-MM;;MM-dd" labels scale 0 with "yyyy-MM", scale 1 with nothing, scale 2 with
            // "MM-dd" and later scales with nothing. A single format applies to every scale.
            string[] formats = (XScaleFormat ?? string.Empty).Split(';');
            IList<Scale<DateTime>> xScales = mainCollection.GetXAxisScales(YScaleDock, YScaleWidth);
            double lastRight = double.NegativeInfinity;
            for (int i = 0; i < xScales.Count; i++)
            {
                Scale<DateTime> scale = xScales[i];
                double x = PointSnapper.SnapValue(scale.Pos);
                if (x < zone.Left - 0.5 || x > zone.Right + 0.5)
                {
                    continue;
                }
                // No grid line is drawn at the first or last scale.
                if (XScaleLineThickness > 0 && i > 0 && i < xScales.Count - 1)
                {
                    context.DrawLine(gridPen, new Point(x, zone.Top), new Point(x, zone.Bottom));
                }
                string format = formats.Length > 1 ? (i < formats.Length ? formats[i] : string.Empty) : formats[0];
                if (string.IsNullOrEmpty(format))
                {
                    continue;
                }
                FormattedText text = CreateText(scale.Value.ToString(format, CultureInfo.CurrentCulture), Foreground);
                // The label is centred on the scale but clamped inside the zone. A label starting
                // before the previous label's end plus 4 px is dropped.
                double textX = Math.Max(zone.Left, Math.Min(zone.Right - text.Width, x - text.Width / 2));
                if (textX < lastRight)
                {
                    continue;
                }
                lastRight = textX + text.Width + 4;
                // Inside puts the label just above the zone bottom, Top puts it at the element
                // top, and otherwise it goes below the zone.
                double textY = XScaleDock == XScaleDock.Inside ? zone.Bottom - text.Height : XScaleDock == XScaleDock.Top ? 0 : zone.Bottom + 2;
                context.DrawText(text, new Point(textX, textY));
            }
        }

        #endregion

        #region 附加绘制层

        public void AddExtraDataGraphic(IExtraDataDraw extraDataDraw)
        {
            // Null and duplicate layers are ignored. The layer is not drawn until the next
            // ForceDraw or ForceRefreshExtraData.
            if (extraDataDraw != null && !extraDataDraws.Contains(extraDataDraw))
            {
                extraDataDraws.Add(extraDataDraw);
            }
        }

        public void RemoveExtraDataGraphic(IExtraDataDraw extraDataDraw)
        {
            extraDataDraws.Remove(extraDataDraw);
            ForceRefreshExtraData();
        }

        /// <summary>
        /// 重画附加绘制层（主数据集和图表自己的）
        /// </summary>
        public void ForceRefreshExtraData()
        {
            // RenderOpen clears the layer first, so returning early with no main collection leaves
            // it empty.
            using (DrawingContext context = extraVisual.RenderOpen())
            {
                if (mainCollection == null)
                {
                    return;
                }
                IDrawingContext dc = new WpfDrawingContext(context);
                IEnumerable<IExtraDataDraw> draws = extraDataDraws;
                if (mainCollection.ExtraDataDraws != null)
                {
                    // The main collection's own layers are appended after the chart's layers. Null
                    // entries and layers already in the chart's list are skipped, so none is drawn
                    // twice.
                    draws = draws.Concat(mainCollection.ExtraDataDraws.Where(m => m != null && !extraDataDraws.Contains(m)));
                }
                // The list is copied first, so drawing works from a fixed set of layers.
                foreach (IExtraDataDraw draw in draws.ToList())
                {
                    draw.DrawExtraData(this, dc);
                }
            }
        }

        public void RemoveExtraDataMouseOverLayer()
        {
            using (mouseOverVisual.RenderOpen())
            {
            }
        }

        #endregion

        #region 光标

        /// <summary>
        /// Public, so another control can forward its mouse moves. A point outside the zone removes
        /// the cursor and raises the removal event.
        /// </summary>
        public void SetMouseMove(object sender, MouseEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            Point point = e.GetPosition(this);
            Rect zone = GetChartDrawZoneRect();
            if (!zone.Contains(point))
            {
                RemoveCursor();
                return;
            }
            DrawCursor(point, true);
        }

        private void DrawCursor(Point point, bool notify)
        {
            Rect zone = GetChartDrawZoneRect();
            if (mainCollection == null || mainCollection.IsEmpty)
            {
                return;
            }
            // If no item lies under the point, nothing changes and any earlier cursor stays.
            ChartItemWrap wrap = mainCollection.GetChartItem(point);
            if (wrap == null || wrap.ChartItem == null)
            {
                return;
            }
            // The raw point is stored, but the vertical line snaps to the item's centre X. Y is
            // clamped into the zone.
            cursorPoint = point;
            double x = PointSnapper.SnapValue(wrap.Point.X);
            double y = PointSnapper.SnapValue(Math.Max(zone.Top, Math.Min(zone.Bottom, point.Y)));
            // The value under the cursor's Y is read from the main collection's scale.
            ValuePoint valuePoint = mainCollection.ConvertToValuePoint(new Point(x, y));
            using (DrawingContext context = cursorVisual.RenderOpen())
            {
                Pen pen = new Pen(CursorBrush, 1);
                pen.Freeze();
                context.DrawLine(pen, new Point(x, zone.Top), new Point(x, zone.Bottom));
                context.DrawLine(pen, new Point(zone.Left, y), new Point(zone.Right, y));
                FormattedText text = CreateText(FormatValue(valuePoint.Value, YCursorFormat), Foreground);
                // The value label sits on the right edge unless the Y axis is docked left. Its box
                // fills with Background so it covers the grid.
                double textX = YScaleDock == YScaleDock.Left ? Math.Max(0, zone.Left - text.Width - 2) : zone.Right + 2;
                context.DrawRectangle(Background, pen, new Rect(textX - 1, y - text.Height / 2, text.Width + 2, text.Height));
                context.DrawText(text, new Point(textX, y - text.Height / 2));
                if (ShowDot)
                {
                    foreach (ChartItemCollection collection in AllCollections().Where(c => c.IsShowDot))
                    {
                        // An assist finds its own item matching the main item. A dot is drawn only
                        // where the collection accepts the point.
                        ChartItemWrap dotWrap = collection == mainCollection ? wrap : collection.GetChartItem(wrap);
                        if (dotWrap != null && collection.IsPointValid(dotWrap.Point))
                        {
                            context.DrawEllipse(collection.Pen?.Brush ?? CursorBrush, null, dotWrap.Point, 3, 3);
                        }
                    }
                }
            }
            if (!notify)
            {
                return;
            }
            // The list always begins with the main item; an assist with no matching item is left
            // out.
            List<CurrentChartItem> items = new List<CurrentChartItem> { new CurrentChartItem(mainCollection.Id, wrap.ChartItem) };
            foreach (ChartItemCollection assist in assistCollections)
            {
                ChartItemWrap assistWrap = assist.GetChartItem(wrap);
                if (assistWrap != null)
                {
                    items.Add(new CurrentChartItem(assist.Id, assistWrap.ChartItem));
                }
            }
            CursorMoved?.Invoke(this, new CursorMovedRoutedEventArgs(items, valuePoint, x));
            foreach (ChartControl chart in connections)
            {
                // Each linked chart finds its own item for the same main item and draws its cursor
                // with notify, so it raises its own CursorMoved too.
                chart.ShowCursorAt(wrap);
            }
        }

        private void ShowCursorAt(ChartItemWrap masterWrap)
        {
            if (mainCollection == null || masterWrap == null)
            {
                return;
            }
            ChartItemWrap wrap = mainCollection.GetChartItem(masterWrap);
            if (wrap == null)
            {
                // If the linked chart has no matching item, its cursor is removed without any
                // further event.
                RemoveCursor(false);
                return;
            }
            Rect zone = GetChartDrawZoneRect();
            // When the item has no valid Y, the cursor goes to the middle of the zone.
            double y = mainCollection.IsPointValid(wrap.Point) ? wrap.Point.Y : zone.Top + zone.Height / 2;
            DrawCursor(new Point(wrap.Point.X, y), true);
        }

        public void RemoveCursor()
        {
            RemoveCursor(true);
        }

        private void RemoveCursor(bool notify)
        {
            bool hadCursor = cursorPoint.HasValue;
            cursorPoint = null;
            if (mainCollection != null)
            {
                // Position -1 means "no cursor"; MoveCursorPosition then starts from the last
                // visible item.
                mainCollection.CurrentPosition = -1;
            }
            using (cursorVisual.RenderOpen())
            {
            }
            // The event is raised only if a cursor was shown. Repeated moves outside the zone
            // therefore raise nothing. Linked charts are cleared without passing it further.
            if (notify && hadCursor)
            {
                CursorMoved?.Invoke(this, new CursorMovedRoutedEventArgs(true));
                foreach (ChartControl chart in connections)
                {
                    chart.RemoveCursor(false);
                }
            }
        }

        /// <summary>
        /// 光标左右移动若干个单元；没有光标时从最后一个单元开始
        /// </summary>
        public void MoveCursorPosition(int steps, bool isKeepY = false)
        {
            if (mainCollection == null || mainCollection.VisiableItemCount == 0)
            {
                return;
            }
            // count is the number of visible items that exist. Example: 100 items, start 90 and 20
            // visible give count 10, so positions run from 0 to 9.
            int count = Math.Min(mainCollection.VisiableItemCount, mainCollection.Items.Count - Math.Max(0, mainCollection.StartPosition));
            int position = mainCollection.CurrentPosition < 0 ? count - 1 : mainCollection.CurrentPosition + steps;
            if (position < 0 || position >= count)
            {
                QueryData queryData = null;
                // Stepping past either edge pans the main collection by one item, for scrollable
                // collections only. On success, Move(0) brings each assist back in line, and the
                // chart is redrawn without its cursor. On failure, DataQueried is raised if Move
                // returned a query.
                if (mainCollection.FixedVisibleCount <= 0 && mainCollection.Move(position < 0 ? -1 : 1, out queryData) == ActionResult.Succeeded)
                {
                    foreach (ChartItemCollection assist in assistCollections)
                    {
                        QueryData ignored;
                        assist.Move(0, out ignored);
                    }
                    ForceDraw(false, true, false, false);
                }
                else
                {
                    RaiseDataQueried(queryData, QueryActionType.MOVE, steps);
                }
                // count was computed before any pan, so the clamp uses the old visible range.
                // Example: stepping right from 9 with count 10 lands on 9 again.
                position = Math.Max(0, Math.Min(count - 1, position));
            }
            ChartItemWrap wrap = mainCollection.GetChartItemAt(position);
            if (wrap == null)
            {
                return;
            }
            Rect zone = GetChartDrawZoneRect();
            // With isKeepY and an existing cursor, the old height is kept; otherwise the item's Y
            // is used, or the zone middle when that Y is invalid.
            double y = isKeepY && cursorPoint.HasValue ? cursorPoint.Value.Y : (mainCollection.IsPointValid(wrap.Point) ? wrap.Point.Y : zone.Top + zone.Height / 2);
            DrawCursor(new Point(wrap.Point.X, y), true);
        }

        #endregion

        #region 移动、缩放与查询

        private void RaiseDataQueried(QueryData queryData, QueryActionType action, int steps)
        {
            // Without a query, no event is raised.
            if (queryData != null)
            {
                DataQueried?.Invoke(this, new QueryDataEventArgs { Query = new ActionQuery { Data = queryData, Action = action, Steps = steps } });
            }
        }

        private void MoveItems(int steps)
        {
            if (mainCollection == null)
            {
                return;
            }
            QueryData queryData;
            // Only a successful move redraws, and without the cursor. A query is raised even after
            // a successful move, so more data can be fetched ahead of time.
            if (mainCollection.Move(steps, out queryData) == ActionResult.Succeeded)
            {
                ForceDraw(false, true, false, false);
            }
            RaiseDataQueried(queryData, QueryActionType.MOVE, steps);
        }

        private void ZoomItems(double times)
        {
            if (mainCollection == null)
            {
                return;
            }
            QueryData queryData;
            // Zoom is anchored on the cursor's item index counted from the first item. Example:
            // start 50 and cursor 7 give 57; with no cursor, -1 is passed.
            int anchor = mainCollection.CurrentPosition >= 0 ? mainCollection.StartPosition + mainCollection.CurrentPosition : -1;
            if (mainCollection.Zoom(times, out queryData, true, anchor) == ActionResult.Succeeded)
            {
                ForceDraw();
            }
            RaiseDataQueried(queryData, QueryActionType.ZOOM, 0);
        }

        /// <summary>
        /// 让指定日期成为第一个可见单元
        /// </summary>
        public void SetDrawingStartDate(DateTime date, bool isRedraw = true, bool isResetCursor = false)
        {
            if (!UseTargetStartIndex || mainCollection == null || mainCollection.IsEmpty || mainCollection.FixedVisibleCount > 0)
            {
                return;
            }
            // The target is the first item on or after the date; a date after the last item
            // changes nothing.
            int index = mainCollection.Items.FindIndex(m => m != null && m.Date >= date);
            if (index < 0)
            {
                return;
            }
            int containsCount = mainCollection.GetContainsCount();
            // The start is clamped so the view stays full. Example: 200 items, 60 fit and the date
            // found at index 180 give start 140.
            mainCollection.iStartPosition = Math.Max(0, Math.Min(index, mainCollection.Items.Count - containsCount));
            if (isResetCursor)
            {
                RemoveCursor();
            }
            if (isRedraw)
            {
                ForceDraw();
            }
        }

        public bool CheckIsDateInVisbleItem(DateTime date)
        {
            if (mainCollection == null || mainCollection.IsEmpty || mainCollection.VisiableItemCount == 0)
            {
                return false;
            }
            int start = Math.Max(0, mainCollection.StartPosition);
            // Both ends are inclusive. Example: start 10 with 30 visible checks items 10 to 39, or
            // fewer if the list ends sooner.
            int end = Math.Min(mainCollection.Items.Count, start + mainCollection.VisiableItemCount) - 1;
            if (end < start)
            {
                return false;
            }
            return mainCollection.Items[start].Date <= date && date <= mainCollection.Items[end].Date;
        }

        #endregion

        #region 鼠标与键盘

        private ITool CurrentTool()
        {
            ToolLineTypeEnum type = DrawLineManager.Instance.CurrentToolType;
            // The tool type lives in the shared DrawLineManager instance. With no tool, or the
            // pointer tool and no drawings, the chart handles the mouse itself.
            if (type == ToolLineTypeEnum.None || (type == ToolLineTypeEnum.Pointer && customGraphics.Count == 0))
            {
                return null;
            }
            ITool tool;
            if (!tools.TryGetValue(type, out tool))
            {
                tool = ToolBaseObject.CreateToolInstance(type);
                tools[type] = tool;
            }
            return tool;
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            // Taking focus lets the arrow, Delete and Escape keys reach OnKeyDown.
            Focus();
            foreach (IExtraDataMouse m in extraDataDraws.OfType<IExtraDataMouse>().ToList()) m.OnChartMouse(this, e.GetPosition(this), true);
            ITool tool = CurrentTool();
            if (tool != null)
            {
                tool.OnMouseDown(this, e);
                // A drag can only start when the pointer tool is active and the mouse cursor is
                // the arrow or unset. Any other tool, or a cursor changed by a drawing under the
                // mouse, keeps the mouse for the tool.
                if (DrawLineManager.Instance.CurrentToolType != ToolLineTypeEnum.Pointer || Cursor != Cursors.Arrow && Cursor != null)
                {
                    return;
                }
            }
            if (e.ChangedButton == MouseButton.Left)
            {
                dragStart = e.GetPosition(this);
                isDragMoved = false;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            foreach (IExtraDataMouse m in extraDataDraws.OfType<IExtraDataMouse>().ToList()) m.OnChartMouse(this, e.GetPosition(this), false);
            ITool tool = CurrentTool();
            if (tool != null)
            {
                tool.OnMouseMove(this, e);
                // While a drawing is being created or edited, panning and the chart cursor are
                // suspended.
                if (DrawLineManager.Instance.IsCustomGraphicWorking)
                {
                    return;
                }
            }
            Point point = e.GetPosition(this);
            if (dragStart.HasValue && e.LeftButton == MouseButtonState.Pressed && mainCollection != null && Keyboard.Modifiers != ModifierKeys.Control)
            {
                double step = mainCollection.ItemXDistance + mainCollection.ItemXSpan;
                // The step count is truncated toward zero. Example: 20 px left with an 8 px pitch
                // gives 2 steps. dragStart moves only when steps are consumed, so leftover pixels
                // add up.
                int steps = step > 0 ? (int)((dragStart.Value.X - point.X) / step) : 0;
                if (steps != 0)
                {
                    isDragMoved = true;
                    dragStart = point;
                    MoveItems(steps);
                }
                // While dragging, the cursor does not follow the mouse.
                return;
            }
            SetMouseMove(this, e);
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
            ITool tool = CurrentTool();
            if (tool != null)
            {
                tool.OnMouseUp(this, e);
            }
            // Panning needs Ctrl to be up, so with Ctrl held a drag never moves the chart. It
            // selects the range from dragStart to the release point instead.
            if (dragStart.HasValue && !isDragMoved && e.ChangedButton == MouseButton.Left && Keyboard.Modifiers == ModifierKeys.Control && mainCollection != null)
            {
                RaiseSelectItems(dragStart.Value, e.GetPosition(this));
            }
            dragStart = null;
        }

        private void RaiseSelectItems(Point start, Point end)
        {
            // The ends are ordered by X, so a right-to-left drag selects the same items.
            Point left = start.X <= end.X ? start : end;
            Point right = start.X <= end.X ? end : start;
            ChartItemWrap first = mainCollection.GetChartItem(left);
            ChartItemWrap last = mainCollection.GetChartItem(right);
            if (first == null || last == null)
            {
                return;
            }
            // Selection is by date range, inclusive at both ends; null items are skipped.
            List<ChartItem> items = mainCollection.Items.Where(m => m != null && m.Date >= first.ChartItem.Date && m.Date <= last.ChartItem.Date).ToList();
            SelectItems?.Invoke(this, new SelectItemsEventArgs { Items = items, Left = first.Point, Right = last.Point });
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            // Wheel up zooms by 1.25 and wheel down by 0.8, like the Up and Down keys. Handled
            // stops the wheel from scrolling a parent.
            ZoomItems(e.Delta > 0 ? 1.25 : 0.8);
            e.Handled = true;
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            dragStart = null;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            CommandEnum command = CommandEnum.None;
            switch (e.Key)
            {
                case Key.Left:
                    command = CommandEnum.Left;
                    MoveCursorPosition(-1);
                    break;
                case Key.Right:
                    command = CommandEnum.Right;
                    MoveCursorPosition(1);
                    break;
                case Key.Up:
                    command = CommandEnum.ZoomIn;
                    ZoomItems(1.25);
                    break;
                case Key.Down:
                    command = CommandEnum.ZoomOut;
                    ZoomItems(0.8);
                    break;
                case Key.Delete:
                    command = CommandEnum.Delete;
                    // The selected drawings are copied first, because CTGDeleteItem removes them
                    // from the list being read.
                    foreach (CustomBaseDraw draw in customGraphics.Where(m => m.IsSelected).ToList())
                    {
                        CTGDeleteItem(draw);
                    }
                    break;
                // Escape clears the cursor but leaves the command as None, so the key is not
                // marked handled or reported.
                case Key.Escape:
                    RemoveCursor();
                    break;
            }
            if (command != CommandEnum.None)
            {
                OnChartKeyDown?.Invoke(command);
                e.Handled = true;
            }
        }

        #endregion

        #region 用户画线

        public CustomBaseDraw this[int index]
        {
            // Out-of-range indexes return null instead of throwing.
            get { return index >= 0 && index < customGraphics.Count ? customGraphics[index] : null; }
        }

        public int CTGCount
        {
            get { return customGraphics.Count; }
        }

        public void CTGAddGraphicItem(CustomBaseDraw draw)
        {
            if (draw == null || customGraphics.Contains(draw))
            {
                return;
            }
            draw.SetMainChart(this);
            customGraphics.Add(draw);
            // Inserting just below cursorVisual keeps the cursor above all drawings, with later
            // drawings above earlier ones. The drawing appears only after its next refresh or
            // ForceDraw.
            visuals.Insert(visuals.IndexOf(cursorVisual), draw);
        }

        public void CTGDeleteItem(CustomBaseDraw draw)
        {
            // A drawing that is not on this chart is ignored.
            if (draw == null || !customGraphics.Remove(draw))
            {
                return;
            }
            draw.IsSelected = false;
            visuals.Remove(draw);
        }

        public void CTGDeleteAll()
        {
            foreach (CustomBaseDraw draw in customGraphics.ToList())
            {
                CTGDeleteItem(draw);
            }
        }

        public CustomBaseDraw CTGFindItem(string id)
        {
            return customGraphics.FirstOrDefault(m => m.Id == id);
        }

        public void CTGUnselectAll()
        {
            foreach (CustomBaseDraw draw in customGraphics)
            {
                draw.IsSelected = false;
            }
        }

        /// <summary>
        /// 移动所有选中的图形
        /// </summary>
        public void CTGMoveGraphic(double deltaX, double deltaY)
        {
            foreach (CustomBaseDraw draw in customGraphics.Where(m => m.IsSelected))
            {
                draw.Move(deltaX, deltaY);
            }
        }

        public FormattedText CTGGetFormattedText(string text, Brush brush)
        {
            return CreateText(text, brush);
        }

        public double CTGGetItemXDistance()
        {
            // Without a main collection, the default pitch is returned so tools still get a usable
            // spacing.
            return mainCollection == null ? DefaultItemStep : mainCollection.ItemXDistance;
        }

        public double CTGGetItemXSpan()
        {
            return mainCollection == null ? 0d : mainCollection.ItemXSpan;
        }

        /// <summary>
        /// 屏幕 Y 对应的数值
        /// </summary>
        public double CTGGetYValue(Point point)
        {
            // Without a main collection, 0 is returned.
            return mainCollection == null ? 0d : mainCollection.YToValue(point.Y);
        }

        public FormattedText CTGGetYValue(Point point, Brush brush)
        {
            return CreateText(FormatValue(CTGGetYValue(point), YCursorFormat), brush);
        }

        /// <summary>
        /// 图形的屏幕坐标换算为值点（日期与数值），用于保存
        /// </summary>
        public void ConvertCustomGraphicsCoordiate(CustomBaseDraw draw)
        {
            if (draw == null || draw.Points == null || mainCollection == null)
            {
                return;
            }
            // This uses the current layout, so it must run before a relayout, as ForceDraw does.
            draw.ValuePoints = draw.Points.Select(p => mainCollection.ConvertToValuePoint(p)).ToArray();
        }

        /// <summary>
        /// 值点换算回屏幕坐标
        /// </summary>
        public void ConvertCustomGraphicsCoordiateBack(CustomBaseDraw draw)
        {
            if (draw == null || draw.ValuePoints == null || mainCollection == null)
            {
                return;
            }
            double step = mainCollection.ItemXDistance + mainCollection.ItemXSpan;
            draw.Points = draw.ValuePoints.Select(v =>
            {
                Point point = mainCollection.ConvertFromValuePoint(v, true);
                // Deviation, in item steps, is added to the item's centre. Example: an 8 px pitch
                // and deviation 1.5 shift the point 12 px right, which can place it between items
                // or past the last one.
                return new Point(point.X + v.Deviation * step, point.Y);
            }).ToArray();
        }

        #endregion

        #region 释放

        public void Dispose()
        {
            // A second call does nothing. Afterwards ForceDraw returns at once, which also covers
            // resize redraws.
            if (Disposed)
            {
                return;
            }
            Disposed = true;
            CTGDeleteAll();
            extraDataDraws.Clear();
            connections.Clear();
            assistCollections.Clear();
            mainCollection = null;
            // All child visuals, layers and drawings are removed, so nothing is left to render.
            visuals.Clear();
        }

        #endregion
    }
}
