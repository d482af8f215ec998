/*
 * Draws intraday volume bars with the layout's fixed slot count, so each bar shares its minute
 * slot with the price line. X scales come from the layout.
 */
using System;
using System.Collections.Generic;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 分时图的成交量柱：按交易分钟固定点数，刻度取分时布局
    /// </summary>
    public class SymmetricVolumnItemCollection : VolumnItemCollection
    {
        public SymmetricVolumnItemCollection(CollectionId id, IEnumerable<ChartItem> items, IPen penRaise, IPen penFall, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType)
            : base(id, items, penRaise, penFall)
        {
            // Null falls back to the shared CNSetting instance. The slot count is copied once and
            // does not follow later changes to Settings.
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
