/*
 * Holds the Hong Kong session layout for the symmetric chart settings: the constructor sets the
 * type and centre label, and InitBaseData fills the count, ratios and time points.
 */
using System;

namespace LANBENOR.ChartControls
{
    public class HKSymmetricSetting : SymmetricSettingBase
    {
        public HKSymmetricSetting()
        {

            SymmetricSettingType =  SymmetricSettingType.HKSetting;
            CenterTimeStr = "Hong Kong";

        }


        public override void InitBaseData()
        {
            TradingCount = 331;
            // There are seven time points, from 9:30 to 16:00, and six ratios, one fewer than the
            // points.
            RangeRatios = new int[] { 1, 2, 2, 2, 2, 2 };
              Times = new TimeSpan[] { new TimeSpan(9,30, 0), new TimeSpan(10,0, 0), new TimeSpan(11,0, 0), new TimeSpan(12, 0, 0)
                    , new TimeSpan(14,0, 0), new TimeSpan(15, 0, 0), new TimeSpan(16,0, 0) };
        }
    }
}
