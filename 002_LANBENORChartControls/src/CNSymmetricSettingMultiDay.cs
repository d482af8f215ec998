/*
 * Multi-day variant of the CN layout, with the same times, ratios and 241 points as the single-day
 * setting. It also implements ISymmetricMultiSetting.
 */
using LANBENOR.Model;
using System;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 多日图的设置
    /// </summary>
    public class CNSymmetricSettingMultiDay : SymmetricSettingBase,ISymmetricMultiSetting
    {
        public CNSymmetricSettingMultiDay()
        {
            this.SymmetricSettingType = SymmetricSettingType.CNMultiDaySetting;
            CenterTimeStr = "9:30:00";
            // Starts as a five-day chart unless the caller changes MultipleDayType.
            this.MultipleDayType = E_MULTI_DAY_TIME._5Day;
        }
        public override void InitBaseData()
        {
            TradingCount = 241;
            RangeRatios = new int[] { 2, 2, 2, 2 };
            Times = new TimeSpan[]{  new TimeSpan(9, 30, 0) ,new TimeSpan(10, 30, 0), new TimeSpan(11, 30, 0) , new TimeSpan(14, 0, 0)  , new TimeSpan(15, 0, 0)
                };
        }
    }
}
