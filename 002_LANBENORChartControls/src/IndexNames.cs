/*
 * Holds the string names of the weekly and monthly bull-bear indicators.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 牛熊周期指标的名称
    /// </summary>
    public static class IndexNames
    {
        public const string BullBearWeek = "BullBearWeek";
        public const string BullBearMonth = "BullBearMonth";
    }
}
