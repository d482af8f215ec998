/*
 * Kinds of symmetric time settings. Each value chains from the previous member, so they run 0
 * through 7, with CNKCMultiDaySetting as 5.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ChartControls
{
    public enum SymmetricSettingType
    {
        CNSetting = 0,//中国
        CNCallauctionSetting = 1,//包括集合竞价
        CNMultiDaySetting = 2,//5日图8日图

        CNKCSetting = CNMultiDaySetting + 1,//科创版中国
        CNKCCallauctionSetting = CNKCSetting +1,//科创版中国带集合竞价
        CNKCMultiDaySetting,//科创版中国带多日
        HKSetting = CNKCMultiDaySetting + 1,//香港
        USSetting = HKSetting + 1,//美国
    }

}
