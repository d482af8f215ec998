namespace LANBENOR.Model
{
    /// <summary>
    /// 私募报价员进度-状态大类型
    /// </summary>
    public enum E_PRIV_PACE_TYPE
    {
        /// <summary>
        /// Type 3 ends both successful and failed paces.
        /// </summary>
        PRIV_PT_START = 1,	// 已揭秘
        PRIV_PT_DOING = 2,	// 报价员洽谈中
        PRIV_PT_END = 3	// 已成功约谈/已失败
    }
}
