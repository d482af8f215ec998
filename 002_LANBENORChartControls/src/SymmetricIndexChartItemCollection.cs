/*
 * Draws an indicator line on the intraday chart, using the same fixed slot count and X scales as
 * the price line so points line up by minute.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 分时图上的指标线：按交易分钟固定点数，刻度取分时布局
    /// </summary>
    public class SymmetricIndexChartItemCollection : ChartItemCollection
    {
        public SymmetricIndexChartItemCollection(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType)
            : base(id, items, pen, fill, true, true)
        {
            // Null falls back to the shared CNSetting instance. FixedVisibleCount is copied once
            // here and does not follow later changes to Settings.
            Settings = settings ?? SymmetricFactory.CNSetting;
            MultiDayTime = multiType;
            FixedVisibleCount = Settings.TradingCount;
            SetXScaleOffsetEnabled(false);
        }

        public SymmetricSettingBase Settings { get; set; }

        public E_MULTI_DAY_TIME MultiDayTime { get; set; }

        public override IList<Scale<DateTime>> GetXAxisScales(YScaleDock yScaleDock, double yScaleWidth)
        {
            return Settings.GetXAxisScales(collectRect.Left, ItemXDistance, ItemXSpan, FixedVisibleCount);
        }
    }
}
