namespace LANBENOR.Model
{
    /// <summary>
    /// Display mode for a message; Default leaves fading to the message manager.
    /// </summary>
    public enum ShowTypeEnum
    {
        /// <summary>
        /// 默认操作 由消息管理器控制是否淡入淡出
        /// </summary>
        Default,

        /// <summary>
        /// 淡入淡出
        /// </summary>
        Fade,

        /// <summary>
        /// 对话框
        /// </summary>
        Dialog,
    }
}
