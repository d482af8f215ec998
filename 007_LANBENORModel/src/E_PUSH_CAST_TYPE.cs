namespace LANBENOR.Model
{
    /// <summary>
    /// 推送方式（单播/广播）
    /// </summary>
    public enum E_PUSH_CAST_TYPE
    {
        /// <summary>
        /// The values start at 1, so a default of 0 is neither unicast nor broadcast.
        /// </summary>
        E_PCT_UNICAST = 1,	// 单播
        E_PCT_BROADCAST = 2	// 广播
    }
}
