/*
 * Base class for user-drawn chart graphics such as lines, rectangles, ellipses, Fibonacci and Gann
 * tools, each rendered as its own DrawingVisual. A graphic is either created live, taking width,
 * colour, stock code and K-line type from the DrawLineManager singleton, or rebuilt from a stored
 * TGraphicInfo whose ValuePoints are converted back through the owning ChartControl. Derived types
 * supply hit testing, control-point handling, moving and the mapping between Points and
 * ValuePoints. The base renders through RefreshDrawing, counts selections in the manager and
 * records the latest change in DrawBehavior. GenerateStoreData and GenerateGraphicFromStoreData
 * form the save and load round trip.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.ChartControls.ToolsBar;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    public abstract class CustomBaseDraw : DrawingVisual, ICustomDraw
    {
        /// <summary>
        /// 图表
        /// </summary>
        protected ChartControl _chart;

        public Point StartPoint;
        public Point EndPoint;

        /// <summary>
        /// Holds the last change recorded for this graphic. UpdateBehavior governs changes to it,
        /// and once it is Add only a reset to None replaces it.
        /// </summary>
        public DrawBehavior DrawBehavior;

        public bool IsNewItem;

        /// <summary>
        /// 波浪角标文字矩形
        /// </summary>
        public Rect CARect = Rect.Empty;
        /// <summary>
        /// 折射线文字矩形
        /// </summary>
        public Rect FoldinessRect = Rect.Empty;
        #region 属性
        /// <summary>
        /// 已经选定的点数量
        /// </summary>
        public int PointCount { get; set; }
        /// <summary>
        /// 用于移动的当前点
        /// </summary>
        public Point[] Points { get; set; }

        /// <summary>
        /// 用于移动的当前点画到主图上的点（数值）
        /// </summary>
        public ValuePoint[] ValuePoints { get; set; }

        /// <summary>
        /// 画线类型
        /// </summary>
        public ToolLineTypeEnum ToolType { get; set; }

        /// <summary>
        /// 线型宽
        /// </summary>
        public double LineWidth { get; set; }

        /// <summary>
        /// 画线颜色
        /// </summary>
        public Color LineColor { get; set; }

        /// <summary>
        /// 画线标识
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 使用画线功能时所依据的K线类型
        /// </summary>
        public int KLineType { get; set; }
        /// <summary>
        /// 所对应股票代码
        /// </summary>
        public string StockCode { get; set; }
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Only a real change touches the manager's SelectGraphicCount, so assigning the
                // same value twice does not count it twice. The redraw then shows or hides the
                // control squares.
                if (value != _isSelected)
                {
                    if (value)
                    {
                        DrawLineManager.Instance.SelectGraphicCount++;
                    }
                    else
                    {
                        DrawLineManager.Instance.SelectGraphicCount--;
                    }
                    _isSelected = value;
                    this.RefreshDrawing();
                }
            }
        }
        /// <summary>
        /// 工作区，目前规定不可超出图列区
        /// </summary>
        public Rect WorkZone
        {
            get
            {
                // Without an owning chart the work zone is empty, which makes IsPointInDrawRect
                // and CanMove return false.
                if (_chart == null)
                {
                    return Rect.Empty;
                }
                return _chart.GetChartDrawZoneRect();
            }
        }
        #endregion 属性

        private bool _isSelected = false;

        protected double HitLineWidth
        {
            get
            {
                // The hit tolerance is at least 9 units even for thin lines. For LineWidth 2 it is
                // 9, and for LineWidth 12 it is 12.
                return Math.Max(9, this.LineWidth);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public CustomBaseDraw(string id)
        {
            this.Id = id;
            this.DrawBehavior = DrawBehavior.None;
            this.LineWidth = DrawLineManager.Instance.LineWidth;
            this.LineColor = DrawLineManager.Instance.LineColor;
            this.StockCode = DrawLineManager.Instance.CurrentStockCode;
            this.KLineType = DrawLineManager.Instance.KlineType;
            // This is the brush for the control squares. Only this constructor sets it, so
            // graphics rebuilt from stored data keep the field's default white brush.
            this._streakColorPen = new SolidColorBrush(DrawLineManager.Instance.LineColor);
        }

        /// <summary>
        /// 根据数据库数据生成
        /// </summary>
        /// <param name="graphicInfo"></param>
        /// <param name="chartControl"></param>
        public CustomBaseDraw(TGraphicInfo graphicInfo, ChartControl chartControl)
        {
            // With missing input the constructor returns at once, leaving Points, ValuePoints and
            // the chart unset.
            if (graphicInfo == null || chartControl == null)
            {
                return;
            }

            // The chart must be attached first, because the coordinate conversion below is reached
            // through _chart.
            this.SetMainChart(chartControl);

            // Identity, stock code, K-line type, tool type, width and colour come from storage
            // instead of the DrawLineManager defaults used by the other constructor.
            this.Id = graphicInfo.Id;
            this.StockCode = graphicInfo.StockCode;
            this.KLineType = graphicInfo.KLineType;
            this.ToolType = (ToolLineTypeEnum)graphicInfo.ToolType;
            this.LineWidth = graphicInfo.LineWidth;
            this.LineColor = ToColor(graphicInfo.Color);
            this.ValuePoints = graphicInfo.ValuePoints;
            // Points is sized to match the stored ValuePoints before the conversion and
            // UpdatePoints run.
            this.Points = new Point[this.ValuePoints.Length];

            _chart?.ConvertCustomGraphicsCoordiateBack(this);

            this.UpdatePoints();
            this.SetMainChart(chartControl);
            // Clipping to the chart's draw zone keeps the graphic from painting outside the
            // plotting area.
            this.Clip = new RectangleGeometry(chartControl.GetChartDrawZoneRect());
            // RefreshDrawing(false) records SizeChanged, so the behaviour is reset to None
            // afterwards and a freshly loaded graphic starts with no pending change.
            this.RefreshDrawing(false);
            this.DrawBehavior = DrawBehavior.None;
        }

        /// <summary>
        /// 关键点数量
        /// </summary>
        public abstract int KeyPointCount { get; }

        /// <summary>
        /// 获取控制点
        /// </summary>
        /// <param name="manageNum"></param>
        /// <returns></returns>
        public abstract Point GetManagePoint(int manageNum);

        /// <summary>
        /// 移动控制A点
        /// </summary>
        /// <param name="point"></param>
        public abstract void MoveManageTo(Point point, int manageNum);

        /// <summary>
        /// 判断点击到哪个关键点
        /// </summary>
        /// <param name="point"></param>
        public abstract int GetHitKeyPoint(Point point);

        /// <summary>
        /// 鼠标移动是鼠标移动是否命中线段
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public abstract bool Contains(Point point, bool showTip = false);
        public abstract void Move(double deltaX, double deltaY);
        public abstract Cursor GetManageCursor(int manageNum);

        //对包含时间值用方法处理。ValuePoints包含的时间为当前加载中K线最小时间所对应的值点，ValuePoint包含的时间为实际画线时间。执行画线会更新时间，获取下一次坐标值刷新ValuePoints。
        public abstract void UpdatePointsValue();

        public abstract void UpdatePoints();

        /// <summary>
        /// 与指定矩形区域相交
        /// </summary>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        public abstract bool IntersectsWith(Rect rectangle);


        /// <summary>
        /// 更正坐标
        /// </summary>
        public virtual void Normalize()
        {

        }

        /// <summary>
        /// 通过图形属性获取存储模型
        /// </summary>
        /// <returns></returns>
        public TGraphicInfo GenerateStoreData()
        {
            // ValuePoints are refreshed from the current state and converted by the chart before
            // being copied into the storage model. The TGraphicInfo constructor applies the
            // reverse conversion on load.
            this.UpdatePointsValue();

            _chart.ConvertCustomGraphicsCoordiate(this);

            // LineColor.ToString() yields the #AARRGGBB form, which ToColor parses back when the
            // graphic is loaded.
            return new TGraphicInfo()
            {
                Id = this.Id,
                KLineType = this.KLineType,
                StockCode = this.StockCode,
                ToolType = (int)this.ToolType,
                Color = this.LineColor.ToString(),
                LineWidth = this.LineWidth,
                ValuePoints = this.ValuePoints
            };
        }

        /// <summary>
        /// 通过图信息返回对应图形控件
        /// </summary>
        /// <param name="graphicInfo"></param>
        /// <returns></returns>
        public static CustomBaseDraw GenerateGraphicFromStoreData(TGraphicInfo graphicInfo, ChartControl chart)
        {
            // Returns null for missing input, a non-positive tool type or an empty Id. Stored data
            // is rebuilt only when the chart already has a MainCollection.
            if (graphicInfo == null || chart == null || chart.MainCollection == null || graphicInfo.ToolType <= 0 || string.IsNullOrEmpty(graphicInfo.Id))
            {
                return null;
            }

            CustomBaseDraw result = null;

            // Maps the stored integer tool type to the matching derived class. None and unknown
            // values leave result null.
            switch ((ToolLineTypeEnum)graphicInfo.ToolType)
            {
                case ToolLineTypeEnum.Line:
                    result = new DrawLine(graphicInfo, chart);
                    break;
                case ToolLineTypeEnum.SegLine:
                    result = new DrawSegLine(graphicInfo, chart);
                    break;
                case ToolLineTypeEnum.Rectangle:
                    result = new DrawRectangle(graphicInfo, chart);
                    break;
                case ToolLineTypeEnum.Ellipse:
                    result = new DrawEllipse(graphicInfo, chart);
                    break;
                case ToolLineTypeEnum.HorizonLine:
                    result = new DrawHorizonLine(graphicInfo, chart);
                    break;
                case ToolLineTypeEnum.ParallelLine:
                    result = new DrawParallelLine(graphicInfo, chart);
                    break;
                case ToolLineTypeEnum.PeriodLine:
                    result = new DrawPeriodLine(graphicInfo, chart);
                    break;
                case ToolLineTypeEnum.Lang5Line:
                    result = new Draw5LangLine(graphicInfo, chart);
                    break;
                case ToolLineTypeEnum.Lang8Line:
                    result = new Draw8LangLine(graphicInfo, chart);
                    break;
                case ToolLineTypeEnum.GannLine:
                    result = new DrawGannLine(graphicInfo, chart);
                    break;
                case ToolLineTypeEnum.FibPeriodLine:
                    result = new DrawFibPeriodLine(graphicInfo, chart);
                    break;
                case ToolLineTypeEnum.FibonacciLine:
                    result = new DrawFibonacciLine(graphicInfo, chart);
                    break;
                case ToolLineTypeEnum.None:
                default:
                    break;
            }
            return result;
        }

        public void Draw(IDrawingContext dc)
        {

        }

        public bool NextDraw(Point pt, IDrawingContext dc, bool isFinal)
        {
            return false;
        }

        public void StartDraw(Point pt)
        {

        }

        /// <summary>
        /// 刷新显示
        /// </summary>
        public void RefreshDrawing(bool isStoredData = false)
        {
            // RenderOpen replaces the visual's previous content. Because dc is a DrawingContext,
            // Draw(dc) binds to the virtual Draw(DrawingContext) overload, and Close commits the
            // new content.
            var dc = this.RenderOpen();
            Draw(dc);
            dc.Close();
            // Passing true records no change (None), and passing false records SizeChanged. While
            // DrawBehavior is Add, the SizeChanged request is dropped by UpdateBehavior.
            if (isStoredData)
            {
                this.UpdateBehavior(DrawBehavior.None);
            }
            else
            {
                this.UpdateBehavior(DrawBehavior.SizeChanged);
            }
        }
        public Rect GetManageRect(int manageNum)
        {
            Point point = GetManagePoint(manageNum);
            // Control squares are at least 6 units wide and grow with the line. For LineWidth 10
            // the square is 11 by 11, centred on the control point.
            double size = Math.Max(6, LineWidth * 1.1);
            return new Rect(point.X - size / 2, point.Y - size / 2, size, size);
        }



        /// <summary>
        /// 画控制块
        /// </summary>
        /// <param name="g"></param>
        public virtual void DrawTracker(DrawingContext drawingContext)
        {
            // Control points are numbered from 1 to KeyPointCount, matching the manageNum passed
            // to GetManagePoint.
            for (int i = 1; i <= KeyPointCount; i++)
            {
                DrawTrackerEllipse(drawingContext, GetManageRect(i));
            }
        }

        /// <summary>
        /// Attaches the owning chart, which WorkZone, the loading constructor's conversion and
        /// GenerateStoreData all reach through _chart.
        /// </summary>
        public void SetMainChart(ChartControl chartControl)
        {
            _chart = chartControl;
        }

        /// <summary>
        /// 更新行为
        /// </summary>
        /// <param name="behavior"></param>
        public void UpdateBehavior(DrawBehavior behavior)
        {
            // While Add is in progress, only None may replace it. SizeChanged and any other
            // request made during creation leave the behaviour at Add.
            if (this.DrawBehavior == DrawBehavior.Add)
            {
                if (behavior != DrawBehavior.None)
                {
                    return;
                }
            }

            this.DrawBehavior = behavior;
        }

        /// <summary>
        /// 判断Point是否在工作区内
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        protected bool IsPointInDrawRect(Point point)
        {
            if (this.WorkZone.IsEmpty)
            {
                return false;
            }
            // Edges count as inside the work zone, which is the chart's draw zone from
            // GetChartDrawZoneRect.
            if (point.X >= this.WorkZone.Left && point.X <= this.WorkZone.Right
                && point.Y >= this.WorkZone.Top && point.Y <= this.WorkZone.Bottom)
            {
                return true;
            }


            return false;
        }

        /// <summary>
        /// 判断是否可以移动
        /// </summary>
        /// <param name="firstPointX">第一个关键点的X坐标</param>
        /// <returns></returns>
        protected bool CanMove(double firstPointX)
        {
            if (this.WorkZone.IsEmpty)
            {
                return false;
            }
            // Only the X coordinate is checked, so a first key point above or below the work zone
            // still allows a move.
            if (firstPointX >= WorkZone.Left && firstPointX <= WorkZone.Right)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The base rendering draws nothing but the control squares, and only while IsSelected is
        /// true.
        /// </summary>
        public virtual void Draw(DrawingContext drawingContext)
        {
            if (IsSelected)
            {
                // 控制点
                this.DrawTracker(drawingContext);
            }
        }

        Brush _streakColorPen = Brushes.White;
        private void DrawTrackerEllipse(DrawingContext d, Rect rect)
        {
            d.DrawRectangle(_streakColorPen, null, rect);
        }

        /// <summary>
        /// 根据颜色名称生成颜色
        /// </summary>
        /// <param name="colorName"></param>
        /// <returns></returns>
        public Color ToColor(string colorName)
        {
            // The value is accepted with or without a leading #. The remaining hex digits are
            // parsed as one 32-bit value and split into A, R, G and B bytes, from the high byte to
            // the low one.
            if (colorName.StartsWith("#"))
            {
                colorName = colorName.Replace("#", string.Empty);
            }
            // HexNumber lets eight digits fill an Int32 as a bit pattern, so values above 7FFFFFFF
            // become negative, yet masking each shift with 0xFF still gives the right byte. For
            // example, FF0080C0 gives A 255, R 0, G 128, B 192, and a six-digit value leaves A at
            // 0.
            Int32 colorData = int.Parse(colorName, System.Globalization.NumberStyles.HexNumber);
            return new Color()
            {
                A = Convert.ToByte((colorData >> 24) & 0xFF),
                R = Convert.ToByte((colorData >> 16) & 0xFF),
                G = Convert.ToByte((colorData >> 8) & 0xFF),
                B = Convert.ToByte((colorData >> 0) & 0xFF)
            };
        }
    }
}
