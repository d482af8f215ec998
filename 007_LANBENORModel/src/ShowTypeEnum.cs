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
        // Other spellings: a tip in a normal window is the dialog, a system tip is left to the message manager.
        NORMALWINDOW = Dialog,
        SysTips = Default,
        StayInSide = Default,
        Dynamic = Fade,
        StaticWindow = Dialog,
        MessageBox = Dialog,
    }
}
