using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// AI池划转日志
    /// </summary>
    public class PoolTwoTransferLog
    {
        /// <summary>
        /// Log row mirrors several PoolTwoModel fields (buildTime, day, both count lists,
        /// totalIncrease, transferType, secCode); keep names and types aligned when copying between
        /// them. Lists start null.
        /// </summary>
        public PoolTwoTransferLog()
        {
        }

        /// <summary>
        /// 上车日（yyyy-MM-dd）
        /// </summary>
        public string buildTime { get; set; }
        /// <summary>
        /// 持有天数
        /// </summary>
        public int day { get; set; }
        /// <summary>
        /// 反减仓次数
        /// </summary>
        public List<string> minusPositionTimes { get; set; }
        /// <summary>
        /// 正加仓次数
        /// </summary>
        public List<string> positionTimes { get; set; }
        /// <summary>
        /// 组合持仓总收益
        /// </summary>
        public double totalIncrease { get; set; }
        /// <summary>
        /// 划转方式 1：自动划转 2：手动划转
        /// </summary>
        public int transferType { get; set; }
        /// <summary>
        /// 股票代码
        /// </summary>
        public string secCode { get; set; }
    }
}
