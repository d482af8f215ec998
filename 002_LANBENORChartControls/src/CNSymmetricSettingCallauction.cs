/*
 * Intraday layout for the CN call-auction setting, starting at 9:15: six boundary times, five gap
 * ratios and 256 trading points.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;

namespace LANBENOR.ChartControls
{
    public class CNSymmetricSettingCallauction : SymmetricSettingBase
    {
        public CNSymmetricSettingCallauction()
        {
            this.SymmetricSettingType = SymmetricSettingType.CNCallauctionSetting;
            CenterTimeStr = "9:30:00";
        }
        public override void InitBaseData()
        {
            // 256 minus one is 255, which is seventeen ratio units of 15 each.
            TradingCount = 256;
            RangeRatios = new int[] { 1, 4, 4, 4, 4 };
            Times = new TimeSpan[]{  new TimeSpan(9, 15, 0) ,new TimeSpan(9, 30, 0)  ,new TimeSpan(10, 30, 0), new TimeSpan(11, 30, 0) , new TimeSpan(14, 0, 0)  , new TimeSpan(15, 0, 0)
                };
        }
    }
}
