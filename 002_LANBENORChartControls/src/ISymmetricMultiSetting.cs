/*
 * Contract for multi-day intraday charts: it exposes the current day layout and accepts date
 * strings together with a new layout.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 多日分时图的布局
    /// </summary>
    public interface ISymmetricMultiSetting
    {
        E_MULTI_DAY_TIME MultipleDayType { get; }

        void SetMultipleDaySetting(List<string> dateTimes, E_MULTI_DAY_TIME multiDayType);
    }
}
