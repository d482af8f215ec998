/*
 * Draws MACD bars on the intraday chart with a fixed slot count from the layout, so each bar sits
 * in the same minute slot as the price line. X scales come from the layout rather than the items.
 */
using System;
using System.Collections.Generic;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 分时图上的 MACD 柱：按交易分钟固定点数，刻度取分时布局
    /// </summary>
    public class SymmetricMACDItemCollection : MACDCollection
    {
        public SymmetricMACDItemCollection(CollectionId id, IEnumerable<StockItem> items, IPen penRaise, IPen penFall, SymmetricSettingBase settings, E_K_LINE_TYPE lineType, E_MULTI_DAY_TIME multiType)
            : base(id, items, penRaise, penFall, lineType, true)
        {
            // Null falls back to the shared CNSetting instance. FixedVisibleCount is copied once
            // and is not updated when Settings is reassigned.
            Settings = settings ?? SymmetricFactory.CNSetting;
            MultiDayTime = multiType;
            FixedVisibleCount = Settings.TradingCount;
            SetXScaleOffsetEnabled(false);
        }

        public SymmetricSettingBase Settings { get; set; }

        public E_MULTI_DAY_TIME MultiDayTime { get; set; }

        public DateTime StartDate { get; set; }

        public override IList<Scale<DateTime>> GetXAxisScales(YScaleDock yScaleDock, double yScaleWidth)
        {
            return Settings.GetXAxisScales(collectRect.Left, ItemXDistance, ItemXSpan, FixedVisibleCount);
        }
    }
}
