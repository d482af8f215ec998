/*
 * Draws MACD bars for a trend chart whose X axis has a fixed number of slots taken from a
 * SymmetricSettingBase. The constructors fix the visible count to the setting's TradingCount at
 * that moment, so the setting's layout has to be final before construction. GetXAxisScales places
 * the setting's DateTimes as labels along the axis by its weighted RangeRatios. GetYAxisScales
 * builds a symmetric tick list and records the zero line in zeroValue, and
 * DrawHistogramMacdTrendItems draws every bar as a rectangle centered on its point, rising from or
 * hanging below that line.
 */
using System.Linq;

namespace LANBENOR.ChartControls
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using Drawing;
    using Model;
    
    /// <summary>
    /// 走势图用的MACD柱状集合.
    /// </summary>
    public class HistogramMacdCollectionTrend : MACDCollection
    {
        #region Field

        /// <summary>
        /// Set through StartDate or copied from a SymmetricMACDItemCollection master in
        /// CopyFromMaster.
        /// </summary>
        private DateTime startDate;

        /// <summary>
        /// Source of the X-axis layout: RangeRatios supplies the weights and DateTimes the labels.
        /// </summary>
        private SymmetricSettingBase settings;

        /// <summary>
        /// Set by the constructors; CopyFromMaster does not overwrite it.
        /// </summary>
        private E_MULTI_DAY_TIME multiDayTime;

        /// <summary>
        /// Y position of value 0, written by GetYAxisScales and used as the base of each bar.
        /// </summary>
        private double zeroValue;

        /// <summary>
        /// The DateTimes array from the most recent GetXAxisScales call.
        /// </summary>
        private DateTime[] xAxisPoint;

        #endregion Field

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="HistogramMacdCollectionTrend" /> class.
        /// </summary>
        /// <param name="id">数据集Id.</param>
        /// <param name="items">数据单元列表.</param>
        /// <param name="penRaise">上升画笔.</param>
        /// <param name="penFall">下跌画笔.</param>
        /// <param name="settings">对称设置.</param>
        /// <param name="lineType">K线类型.</param>
        /// <param name="multiType">多日类型.</param>
        public HistogramMacdCollectionTrend(
            CollectionId id,
            IEnumerable<MACDItem> items,
            IPen penRaise,
            IPen penFall,
            SymmetricSettingBase settings,
            E_K_LINE_TYPE lineType,
            E_MULTI_DAY_TIME multiType)
            : base(id, items, penRaise, penFall, lineType, false	)
        {
            // The settings argument is read before Settings is assigned, so a null setting throws
            // NullReferenceException here; the slot count stays at this value even if TradingCount
            // changes later.
            FixedVisibleCount = settings.TradingCount;
            SetXScaleOffsetEnabled(false);
            Settings = settings;
            MultiDayTime = multiType;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistogramMacdCollectionTrend" /> class.
        /// </summary>
        /// <param name="id">数据集Id.</param>
        /// <param name="items">数据单元列表.</param>
        /// <param name="penRaise">上升画笔.</param>
        /// <param name="penFall">下跌画笔.</param>
        /// <param name="settings">对称设置.</param>
        /// <param name="lineType">K线类型.</param>
        /// <param name="multiType">多日类型.</param>
        public HistogramMacdCollectionTrend(
            CollectionId id,
            IEnumerable<StockItem> items,
            IPen penRaise,
            IPen penFall,
            SymmetricSettingBase settings,
            E_K_LINE_TYPE lineType,
            E_MULTI_DAY_TIME multiType)
            : base(id, items, penRaise, penFall, lineType, false)
        {
            // Same setup as the MACDItem overload.
            FixedVisibleCount = settings.TradingCount;
            SetXScaleOffsetEnabled(false);
            Settings = settings;
            MultiDayTime = multiType;
        }
        #endregion Ctor

        #region Public Property

        /// <summary>
        /// Gets or sets 数据起始时间.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return startDate;
            }

            set
            {
                startDate = value;
            }
        }

        /// <summary>
        /// Gets or sets 数据配置.
        /// </summary>
        public SymmetricSettingBase Settings
        {
            get
            {
                return settings;
            }

            set
            {
                settings = value;
            }
        }

        /// <summary>
        /// Gets or sets 多日类型.
        /// </summary>
        public E_MULTI_DAY_TIME MultiDayTime
        {
            get
            {
                return multiDayTime;
            }

            set
            {
                multiDayTime = value;
            }
        }
        #endregion Public Property
        #region ISymmetricSetting Implements

        /// <summary>
        /// 获取X轴坐标对应的时间信息. 返回价格，相应的坐标，和坐标标志类型.
        /// </summary>
        /// <param name="yScaleDock">Y轴停靠位置.</param>
        /// <param name="yScaleWidth">Y轴坐标宽度.</param>
        /// <returns> X轴坐标对应的时间信息.</returns>
        public override IList<Scale<DateTime>> GetXAxisScales(YScaleDock yScaleDock, double yScaleWidth)
        {
            //对称设置改为： Settings 权重与除数相绑定
            double xist = ItemXDistance + ItemXSpan;
            // Total weight of all ranges; for the one-day layout 1+2+2+2+2+2 = 11.
            int weiget = Settings.RangeRatios.Sum();
            // Integer slots per unit of weight: 331 slots give (331 - 1) / 11 = 30, and any
            // remainder is dropped.
            int spot = (FixedVisibleCount - 1) / weiget;

            var scales = new List<Scale<DateTime>>(Settings.DateTimes.Length);
            xAxisPoint = Settings.DateTimes;
            // The first label sits at the left edge; each later label i + 1 follows the running
            // sum of weights, so DateTimes needs at least one more entry than RangeRatios.
            scales.Add(new Scale<DateTime>(collectRect.Left, xAxisPoint[0]));
            int a = 0;
            for (int i = 0; i < Settings.RangeRatios.Length; i++)
            {
                a += Settings.RangeRatios[i];
                // X = (ItemXDistance + ItemXSpan) × spot × cumulative weight + ItemXDistance +
                // Left; with a stride of 2, spot 30 and a first weight of 1, the second label
                // lands 60 + ItemXDistance units right of Left.
                scales.Add(new Scale<DateTime>(xist * (spot * a) + ItemXDistance + collectRect.Left, xAxisPoint[i + 1]));
            }

            return scales;
        }
        #endregion

        #region Override

        /// <summary>
        /// 从MasterCollection复制属性.
        /// </summary>
        protected override void CopyFromMaster()
        {
            base.CopyFromMaster();

            // Only a SymmetricMACDItemCollection master passes on its start date and setting;
            // other masters leave both as they were, and FixedVisibleCount and MultiDayTime are
            // not updated from any master.
            SymmetricMACDItemCollection temp = masterCollection as SymmetricMACDItemCollection;
            if (temp != null)
            {
                startDate = temp.StartDate;
                settings = temp.Settings;
            }
        }
        #endregion Override
        #region Function of Data

        /// <summary>
        /// 增加最新的一个数据.
        /// </summary>
        /// <param name="latestItem">最新的一个数据.</param>
        /// <returns>操作是否成功.</returns>
        public override bool AddLatestChartItem(ChartItem latestItem)
        {
            // Appends the item as given, with no check for null or a repeated date, sets
            // iStartPosition to -1 and always reports success.
            Items.Add(latestItem);
            iStartPosition = -1;

            return true;
        }
        #endregion Function of Data

        #region IChartCollection Implements

        /// <summary>
        /// 绘制指标数据集合到指定的IDrawingContext上面重载.
        /// </summary>
        /// <param name="dc"> 绘图上下文.</param>
        public override void Draw(IDrawingContext dc)
        {
            if (accPoints == null || !CanDrawCollection(accPoints))
            {
                return;
            }

            DrawHistogramMacdTrendItems(dc);
        }
        #endregion IChartCollection Implements
        #region Private Method

        /// <summary>
        /// 绘制指标数据集合到指定的IDrawingContext上面.
        /// </summary>
        /// <param name="dc">作图上下文.</param>
        private void DrawHistogramMacdTrendItems(IDrawingContext dc)
        {
            // Returns without drawing when no point passes IsPointValid.
            int start = -1;
            do
            {
                start++;
                if (start == accPoints.Length)
                {
                    return;
                }
            }
            while (!IsPointValid(accPoints[start]));

            ChartItem targetItem;
            var raiseRect = new GeometryGroup();
            var fallRect = new GeometryGroup();
            GeometryGroup targetGeometryGroup;

            Point startPoint = new Point();
            Point endPoint = new Point();

            double spotX, spotY;
            // Bar width comes from ItemXSpan rather than ItemXDistance, and bars are centered on
            // the point instead of starting at it.
            double halfDistance = ItemXSpan / 2;
            RectangleGeometry rect;
            for (; start < accPoints.Length; start++)
            {
                if (IsPointValid(accPoints[start]))
                {
                    spotX = accPoints[start].X;
                    spotY = accPoints[start].Y;
                    targetGeometryGroup = null;

                    targetItem = Items[iStartPosition + start];
                    // Items without a date, flagged empty or unpermitted get no bar.
                    if (targetItem == null || targetItem.Date == DateTime.MinValue || targetItem.IsEmptyItem || targetItem.IsUnPermission)
                    {
                        continue;
                    }

                    // A Value of 0 counts as a rise here and joins the rise group, whereas
                    // HistogramMacdCollection treats 0 as a fall.
                    var isRaise = targetItem.Value >= 0;
                    if (isRaise)
                    {
                        targetGeometryGroup = raiseRect;
                    }
                    else
                    {
                        targetGeometryGroup = fallRect;
                    }

                    // Positive bars run from the point down to zeroValue, negative ones from
                    // zeroValue down to the point.
                    if (isRaise)
                    {
                        startPoint.Y = PointSnapper.SnapValue(spotY);
                        endPoint.Y = zeroValue;
                    }
                    else
                    {
                        startPoint.Y = zeroValue;
                        endPoint.Y = PointSnapper.SnapValue(spotY);
                    }

                    startPoint.X = PointSnapper.SnapValue(spotX - halfDistance);
                    // Every bar is a rectangle whatever the slot width; with spotX 100 and
                    // ItemXSpan 4 it spans the snapped values of 98 and 102, less one on the
                    // right.
                    endPoint.X = PointSnapper.SnapValue(spotX + halfDistance) - 1;
                    rect = new RectangleGeometry() { Rect = new Rect(startPoint, endPoint) };
                    rect.Freeze();
                    targetGeometryGroup.Children.Add(rect);
                }
            }

            ((DrawingPen)RaisePen).Freeze();
            ((DrawingPen)FallPen).Freeze();
            raiseRect.Freeze();
            fallRect.Freeze();
            // There is no Mode: the rise pen always paints non-negative bars and the fall pen
            // negative ones.
            dc.DrawGeometry(RaisePen.Brush, RaisePen, raiseRect);
            dc.DrawGeometry(FallPen.Brush, FallPen, fallRect);
        }

        /// <summary>
        /// 获取Y轴坐标标志. 返回坐标，相应的价格，和坐标标志类型.
        /// </summary>
        /// <param name="coordinateType">坐标类型.</param>
        /// <returns>Y轴坐标标志.</returns>
        public override IList<Scale<double>> GetYAxisScales(CoordinateType coordinateType)
        {
            // Number of equal intervals the tick loop steps through from max to min.
            int precision = CalculateScaleCount();

            List<Scale<double>> yScales = new List<Scale<double>>();
            // An empty collection gets no ticks and leaves zeroValue as it was.
            if (IsEmpty)
            {
                return yScales;
            }

            double maxValue = 0;
            double minValue = 0;

            if (ChartMaxMinValue != null)
            {
                maxValue = ChartMaxMinValue.MaxValue;
                minValue = ChartMaxMinValue.MinValue;
            }
            else if (masterCollection == null)
            {
                maxValue = GetMaxValue();
                minValue = GetMinValue();
            }
            else
            {
                maxValue = masterCollection.GetMaxValue();
                minValue = masterCollection.GetMinValue();
            }

            // Same scale rules as HistogramMacdCollection: a flat range is not widened, the range
            // is made symmetric about zero, and zeroValue only updates when a step lands on zero.

            if (maxValue == 0 && minValue == 0)
            {
                Scale<double> scale = new Scale<double>(collectRect.Top, 1);
                yScales.Add(scale);

                Scale<double> scale2 = new Scale<double>(minValue, minValue);
                yScales.Add(scale2);
                zeroValue = 0;
                return yScales;
            }

            // Max 0.6 and min -1.2 become 1.2 and -1.2; with precision 4 the step is 0.6 and the
            // ticks are 1.2, 0.6, 0, -0.6, -1.2.
            if (Math.Abs(maxValue) > Math.Abs(minValue))
            {
                minValue = -maxValue;
            }
            else
            {
                maxValue = Math.Abs(minValue);
                minValue = -maxValue;
            }

            double valueDelta = (maxValue - minValue) / precision;

            yScales = new List<Scale<double>>();

            double position;
            double value = maxValue;
            do
            {
                // Positions use the ItemYDistance already in place, so the 0 tick's position
                // becomes the bar base only when that factor matches this range.
                position = ItemYDistance * (maxValue - value) + collectRect.Top;
                Scale<double> scale = new Scale<double>(position, value);
                yScales.Add(scale);

                if (IsValueEqual(value, 0.0))
                {
                    zeroValue = position;
                }

                value = value - valueDelta;
            }
            while (value > minValue || IsValueEqual(value, minValue));

            return yScales;
        }
        #endregion Private Method
    }
}
