using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    /// <summary>
    /// k线类型枚举
    /// </summary>
    public enum E_K_LINE_TYPE
    {
        /// <summary>
        /// 默认值 无意义
        /// </summary>
        E_KLT_DEFULAT = -1,
        /// <summary>
        /// 5分
        /// </summary>
        [BuryPoint("5fen")]
        E_KLT_5_MIN = 0,
        /// <summary>
        /// 15分
        /// </summary>
        [BuryPoint("15fen")]
        E_KLT_15_MIN = 1,
        /// <summary>
        /// 30分
        /// </summary>
        [BuryPoint("30fen")]
        E_KLT_30_MIN = 2,
        /// <summary>
        /// 60分
        /// </summary>
        [BuryPoint("60fen")]
        E_KLT_60_MIN = 3,
        /// <summary>
        /// 日
        /// </summary>
        [BuryPoint("dayline")]
        E_KLT_DAY = 4,
        /// <summary>
        /// 周
        /// </summary>
        [BuryPoint("weekline")]
        E_KLT_WEEK = 5,
        /// <summary>
        /// 月
        /// </summary>
        [BuryPoint("monthline")]
        E_KLT_MONTH = 6,
        /// <summary>
        /// 分时图
        /// </summary>
        [BuryPoint("1fen")]
        E_KLT_1_MIN = 7,
        /// <summary>
        /// 年K线
        /// </summary>
        [BuryPoint("yearline")]
        E_KLT_YEAR = 8,
        /// <summary>
        /// 季K线
        /// </summary>
        [BuryPoint("")]
        E_KLT_SEASON = 9,
        /// <summary>
        /// 盘口分时
        /// </summary>
        [BuryPoint("fenshi")]
        E_TREND = 99,
        /// <summary>
        /// 请所有列表
        /// </summary>
        E_ALL = 999
    }
}
