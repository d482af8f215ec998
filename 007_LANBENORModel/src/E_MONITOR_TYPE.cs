using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    /// <summary>
    /// 监控提示类型
    /// </summary>
    public enum E_MONITOR_TYPE
    {
        /// <summary>
        /// 大笔买入
        /// </summary>
        [EnumRemark("大笔买入")]
        E_MONITOR_LARGE_BUY = 1,

        /// <summary>
        /// 大笔卖出
        /// </summary>
        [EnumRemark("大笔卖出")]
        E_MONITOR_LARGE_SELL = 2,

        /// <summary>
        /// 急速拉升
        /// </summary>
        [EnumRemark("急速拉升")]
        E_MONITOR_RAPID_RISE = 3,

        /// <summary>
        /// 加速下跌
        /// </summary>
        [EnumRemark("加速下跌")]
        E_MONITOR_ACCELERATE_DECLINE = 4,

        /// <summary>
        /// 快速反弹
        /// </summary>
        [EnumRemark("快速反弹")]
        E_MONITOR_RAPID_REBOUND = 5,

        /// <summary>
        /// 冲高回落（高台跳水）
        /// </summary>
        [EnumRemark("冲高回落")]
        E_MONITOR_HEIGHT_DROP = 6,

        /// <summary>
        /// 平台跳水
        /// </summary>
        [EnumRemark("平台跳水")]
        E_MONITOR_PLATFORM_DIVE = 7,

        /// <summary>
        /// 大单托盘
        /// </summary>
        [EnumRemark("大单托盘")]
        E_MONITOR_DDTP = 8,

        /// <summary>
        /// 大单压盘
        /// </summary>
        [EnumRemark("大单压盘")]
        E_MONITOR_DDYP = 9,

        /// <summary>
        /// 大单锁盘
        /// </summary>
        [EnumRemark("大单锁盘")]
        E_MONITOR_DDSP = 10,

        /// <summary>
        /// 封涨停板
        /// </summary>
        [EnumRemark("封涨停板")]
        E_MONITOR_SEAL_UPLIMIT = 11,

        /// <summary>
        /// 打开涨停
        /// </summary>
        [EnumRemark("打开涨停")]
        E_MONITOR_OPEN_UPLIMIT = 12,

        /// <summary>
        /// 封跌停板
        /// </summary>
        [EnumRemark("封跌停板")]
        E_MONITOR_SEAL_DOWNLIMIT = 13,

        /// <summary>
        /// 打开跌停
        /// </summary>
        [EnumRemark("打开跌停")]
        E_MONITOR_OPEN_DOWNLIMIT = 14,

        /// <summary>
        /// 火箭发射
        /// </summary>
        [EnumRemark("火箭发射")]
        E_MONITOR_ROCKET_LAUNCH = 15,

        /// <summary>
        /// 快速跳水（高台跳水）
        /// </summary>
        [EnumRemark("快速跳水")]
        E_MONITOR_RAPID_DIVE = 16,

        /// <summary>
        /// 大单撤买
        /// </summary>
        [EnumRemark("大单撤买")]
        E_MONITOR_DDCM_BUY = 17,

        /// <summary>
        /// 大单撤卖
        /// </summary>
        [EnumRemark("大单撤卖")]
        E_MONITOR_DDCM_SELL = 18,

        /// <summary>
        /// 大单委买
        /// </summary>
        [EnumRemark("大单委买")]
        E_MONITOR_DDWM_BUY = 19,

        /// <summary>
        /// 大单委卖
        /// </summary>
        [EnumRemark("大单委卖")]
        E_MONITOR_DDWM_SELL = 20,

        /// <summary>
        /// 竞价拉升
        /// </summary>
        [EnumRemark("竞价拉升")]
        E_MONITOR_AUCTION_RISE = 21,

        /// <summary>
        /// 竞价打压
        /// </summary>
        [EnumRemark("竞价打压")]
        E_MONITOR_AUCTION_SUPPRESS = 22,

        /// <summary>
        /// 十档大买
        /// </summary>
        [EnumRemark("十档大买")]
        E_MONITOR_SDDM_BUY = 23,

        /// <summary>
        /// 十档大卖
        /// </summary>
        [EnumRemark("十档大卖")]
        E_MONITOR_SDDM_SELL = 24,

        /// <summary>
        /// 拖拉机买
        /// </summary>
        [EnumRemark("拖拉机买")]
        E_MONITOR_TRACTOR_BUY = 25,

        /// <summary>
        /// 拖拉机卖
        /// </summary>
        [EnumRemark("拖拉机卖")]
        E_MONITOR_TRACTOR_SELL = 26,

        /// <summary>
        /// 预开跌停
        /// </summary>
        [EnumRemark("预开跌停")]
        E_MONITOR_PREDICT_OPEN_DOWNLIMIT = 27,

        /// <summary>
        /// 预开涨停
        /// </summary>
        [EnumRemark("预开涨停")]
        E_MONITOR_PREDICT_OPEN_UPLIMIT = 28,

        /// <summary>
        /// 预封涨停
        /// </summary>
        [EnumRemark("预封涨停")]
        E_MONITOR_PREDICT_SEAL_UPLIMIT = 29,

        /// <summary>
        /// 预封跌停
        /// </summary>
        [EnumRemark("预封跌停")]
        E_MONITOR_PREDICT_SEAL_DOWNLIMIT = 30,

        //消息面监控提示，改变K线积累信号值
        /// <summary>
        /// 突破信号
        /// </summary>
        [EnumRemark("突破信号")]
        E_MONITOR_BREAK_SIGNAL = 31,

        /// <summary>
        /// 回信号
        /// </summary>
        [EnumRemark("回信号")]
        E_MONITOR_BACK_SIGNAL = 32,

        /// <summary>
        /// 特大主动买
        /// </summary>
        [EnumRemark("特大主动买")]
        E_MONITOR_SUPER_ACTIVE_BUY = 33,

        /// <summary>
        /// 特大主动卖
        /// </summary>
        [EnumRemark("特大主动卖")]
        E_MONITOR_SUPER_ACTIVE_SELL = 34,

        /// <summary>
        /// 特大被动买
        /// </summary>
        [EnumRemark("特大被动买")]
        E_MONITOR_SUPER_PASSIVE_BUY = 35,

        /// <summary>
        /// 特大被动卖
        /// </summary>
        [EnumRemark("特大被动卖")]
        E_MONITOR_SUPER_PASSIVE_SELL = 36,

        /// <summary>
        /// 5日新高
        /// </summary>
        [EnumRemark("5日新高")]
        E_MONITOR_CREATE_5DAT_HIGH = 37,

        /// <summary>
        /// 5日新低
        /// </summary>
        [EnumRemark("5日新低")]
        E_MONITOR_CREATE_5DAT_LOW = 38,

        /// <summary>
        /// 核按钮
        /// </summary>
        [EnumRemark("核按钮")]
        E_MONITOR_NUCLEAR_BUTTON = 39
    }
}
