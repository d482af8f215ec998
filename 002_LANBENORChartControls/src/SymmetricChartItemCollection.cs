/*
 * Plots the intraday price line with one slot per trading minute and a Y range centred on
 * StartValue. The constructor and the Settings setter tie FixedVisibleCount to the layout's
 * TradingCount, so slot width stays constant however few items have arrived. GetMaxValue and
 * GetMinValue widen the range equally on both sides of StartValue. GetYAxisScales adds each
 * scale's ratio to StartValue, X scales come from the shared layout, and Draw adds a dashed
 * vertical line for call-auction layouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 分时走势线：每个交易分钟一个点，纵坐标以 StartValue（昨收）为中心上下对称
    /// </summary>
    public class SymmetricChartItemCollection : ChartItemCollection
    {
        /// <summary>
        /// Never null after construction or assignment, because null falls back to the shared
        /// CNSetting instance.
        /// </summary>
        private SymmetricSettingBase settings;

        public SymmetricChartItemCollection(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill, SymmetricSettingBase settings = null, E_MULTI_DAY_TIME multiType = default(E_MULTI_DAY_TIME), SecQuote mQuote = null)
            : base(id, items, pen, fill, true, true)
        {
            this.settings = settings ?? SymmetricFactory.CNSetting;
            MultiDayTime = multiType;
            Quote = mQuote;
            FixedVisibleCount = this.settings.TradingCount;
            SetXScaleOffsetEnabled(false);
        }

        public SymmetricSettingBase Settings
        {
            get { return settings; }
            set
            {
                settings = value ?? SymmetricFactory.CNSetting;
                // Only reassignment resets FixedVisibleCount. Changing the same layout object in
                // place, for example with SetMultipleDaySetting, leaves the old count until the
                // setter runs again.
                FixedVisibleCount = settings.TradingCount;
            }
        }

        public E_MULTI_DAY_TIME MultiDayTime { get; set; }

        public SecQuote Quote { get; set; }

        /// <summary>
        /// 数据起始时间
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 对称中心（昨收）
        /// </summary>
        public double StartValue { get; set; }

        /// <summary>
        /// Half-height of the Y range is the larger distance from StartValue to the base max or
        /// min. Example: StartValue 10, max 10.5 and min 9.8 give 0.5, so the range is 9.5 to 10.5.
        /// </summary>
        private double GetMaxDeviation()
        {
            double max = base.GetMaxValue();
            double min = base.GetMinValue();
            // When either base position is negative, the base extremes are ignored and a default
            // is used: 1% of StartValue, or 1 when StartValue is 0. This keeps the range from
            // having zero height.
            if (iMaxPosition < 0 || iMinPosition < 0)
            {
                return StartValue == 0 ? 1d : Math.Abs(StartValue) * 0.01;
            }
            double deviation = Math.Max(Math.Abs(max - StartValue), Math.Abs(min - StartValue));
            if (deviation == 0)
            {
                // A flat line gets the same default; for example, StartValue 10 gives a range of
                // 9.9 to 10.1.
                deviation = StartValue == 0 ? 1d : Math.Abs(StartValue) * 0.01;
            }
            return deviation;
        }

        public override double GetMaxValue()
        {
            return StartValue + GetMaxDeviation();
        }

        public override double GetMinValue()
        {
            return StartValue - GetMaxDeviation();
        }

        public override IList<Scale<double>> GetYAxisScales(CoordinateType coordinateType)
        {
            IList<Scale<double>> scales = base.GetYAxisScales(coordinateType);
            foreach (Scale<double> scale in scales)
            {
                // AssistValue is the fractional change from StartValue, so 10.5 against 10 gives
                // 0.05. It is 0 when StartValue is 0, which avoids dividing by zero.
                scale.AssistValue = StartValue == 0 ? 0 : (scale.Value - StartValue) / StartValue;
            }
            return scales;
        }

        public override IList<Scale<DateTime>> GetXAxisScales(YScaleDock yScaleDock, double yScaleWidth)
        {
            return Settings.GetXAxisScales(collectRect.Left, ItemXDistance, ItemXSpan, FixedVisibleCount);
        }

        public override bool AddLatestChartItem(ChartItem latestItem)
        {
            // Once every slot of the layout is filled, further items are refused and the method
            // returns false.
            if (latestItem == null || Items.Count >= FixedVisibleCount)
            {
                return false;
            }
            return base.AddLatestChartItem(latestItem);
        }

        public override void Draw(IDrawingContext dc)
        {
            base.Draw(dc);
            if (NeedDrawCallAuctionLine && Pen != null && points != null && Settings.Times != null && Settings.Times.Length > 1
                && (Settings.SymmetricSettingType == SymmetricSettingType.CNCallauctionSetting || Settings.SymmetricSettingType == SymmetricSettingType.CNKCCallauctionSetting))
            {
                // 集合竞价结束（9:30）处画一条竖线
                int rangeSum = Settings.RangeRatios.Sum();
                // This uses the same integer slots per weight unit as GetXAxisScales. For example,
                // 241 slots and a weight sum of 4 give 60, so the line sits after 60 ×
                // RangeRatios[0] slots, shifted by half the gap.
                int spot = rangeSum == 0 ? 0 : (FixedVisibleCount - 1) / rangeSum;
                double x = PointSnapper.SnapValue(collectRect.Left + (ItemXDistance + ItemXSpan) * spot * Settings.RangeRatios[0] + ItemXDistance / 2);
                IPen dash = CopyPen(Pen, PenLineCap.Flat);
                dash.Dashes = new DoubleCollection { 2, 2 };
                dc.DrawLine(dash, new Point(x, collectRect.Top), new Point(x, collectRect.Bottom));
            }
        }
    }
}
