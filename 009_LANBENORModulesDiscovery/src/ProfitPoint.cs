namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 跟涨收益的一个点：推送后第 Day 个交易日收盘相对推送价的收益（%）
    /// </summary>
    public class ProfitPoint
    {
        public int Day { get; set; }

        public float F { get; set; }
    }
}
