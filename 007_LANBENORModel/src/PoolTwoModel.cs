using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// AI池2当日买入股票表
    /// </summary>
    public class PoolTwoModel
    {
        /// <summary>
        /// Plain data holder; every reference member, including both count lists, stays null until
        /// assigned, so readers must handle null. transferType uses 1 for automatic and 2 for
        /// manual; dates are kept as formatted strings, not DateTime, so comparisons and sorting
        /// are textual.
        /// </summary>
        public PoolTwoModel()
        {
        }
        
        /// <summary>
        /// 组合股票表ID
        /// </summary>
        public string selectSecId { get; set; }

        /// <summary>
        /// 股票代码
        /// </summary>
        public string secCode { get; set; }

        /// <summary>
        /// 股票名称
        /// </summary>
        public string secName { get; set; }
        /// <summary>
        /// 交易时间（yyyy-MM-dd hh:mm:ss）
        /// </summary>
        public string dealTime { get; set; }

        /// <summary>
        /// 创建时间（yyyy-MM-dd）
        /// </summary>
        public string createTime { get; set; }

        /// <summary>
        /// 划转方式 1：自动划转 2：手动划转
        /// </summary>
        public int transferType { get; set; }

        /// <summary>
        /// 止损点
        /// </summary>
        public double fStopLoss { get; set; }

        /// <summary>
        /// 委托执行买入价格
        /// </summary>
        public double entrustPrice { get; set; }

        /// <summary>
        /// 选票原因（xxx涨幅%,xxx涨幅%）
        /// </summary>
        public string selectReason { get; set; }

        /// <summary>
        /// 买入价
        /// </summary>
        public double buyPrice { get; set; }

        /// <summary>
        /// 操作方式，正加，反减
        /// </summary>
        public string positionChange { get; set; }

        /// <summary>
        /// 持仓天数
        /// </summary>
        public int day { get; set; }

        /// <summary>
        /// 总涨幅
        /// </summary>
        public double totalIncrease { get; set; }

        /// <summary>
        /// 总持仓
        /// </summary>
        public string position { get; set; }

        /// <summary>
        /// 反减仓次数
        /// </summary>
        public List<string> minusPositionTimes { get; set; }

        /// <summary>
        /// 正加仓次数
        /// </summary>
        public List<string> positionTimes { get; set; }
        /// <summary>
        /// 发起划转日（yyyy-MM-dd）
        /// </summary>
        public string buildTime { get; set; }
        /// <summary>
        /// 回收日（yyyy-MM-dd）
        /// </summary>
        public string clearTime { get; set; }
        /// <summary>
        /// 组合Id
        /// </summary>
        public string circleId { get; set; }
        /// <summary>
        /// 组合持仓成本价
        /// </summary>
        public double costPrice { get; set; }
    }
}
