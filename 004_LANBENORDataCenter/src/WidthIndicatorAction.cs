using LANBENOR.Utility.Extensions;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 宽度指标设置相关 值
    /// </summary>
    public enum WidthIndicatorAction
    {
        /// <summary>
        /// 宽度蓝短
        /// </summary>
        [EnumRemark("宽度蓝短")]
        D_SZ50 = 1,

        /// <summary>
        /// 宽度蓝中
        /// </summary>
        [EnumRemark("宽度蓝中")]
        Z_SZ50 = 2,

        /// <summary>
        /// 宽度全短
        /// </summary>
        [EnumRemark("宽度全短")]
        D_ZS = 3,

        /// <summary>
        /// 宽度全中
        /// </summary>
        [EnumRemark("宽度全中")]
        Z_ZS = 4,

        /// <summary>
        /// 最新回调低点
        /// </summary>
        ZuiXinHuiTiaoDiD = 5,

        /// <summary>
        /// 涨跌提示
        /// </summary>
        NotifyUpDown = 6
    }
}
