/*
 * Intraday time layout for the CN setting type: five boundary times, one ratio for each of the
 * four gaps between them, and 241 trading points.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;

namespace LANBENOR.ChartControls
{
    public class CNSymmetricSetting : SymmetricSettingBase
    {
        public CNSymmetricSetting()
        {
            this.SymmetricSettingType = SymmetricSettingType.CNSetting;
            CenterTimeStr = "9:30:00";
        }
        public override void InitBaseData()
        {
            // 241 minus one is 240, which is eight ratio units of 30 each.
            TradingCount = 241;
            RangeRatios = new int[] { 2, 2, 2, 2 };
            Times = new TimeSpan[]{  new TimeSpan(9, 30, 0) ,new TimeSpan(10, 30, 0), new TimeSpan(11, 30, 0) , new TimeSpan(14, 0, 0)  , new TimeSpan(15, 0, 0)
                };
        }
    }
}
