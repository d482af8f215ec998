namespace LANBENOR.Model
{
    /// <summary>
    /// 菜单模块打开方式
    /// </summary>
    public enum MenuOpenEnum
    {
        /// <summary>
        /// Tab
        /// </summary>
        Tab,
        /// <summary>
        /// 作为Tab打开，并固定
        /// </summary>
        TabToCustom,
        /// <summary>
        /// 窗口打开
        /// </summary>
        Window,
        /// <summary>
        /// 打开自定义的TabItem
        /// </summary>
        Custom,
        // Other spellings.
        SingleMenuOpenType = Tab,
        LayoutOpen = Tab,
        LinkOpen = TabToCustom,
        PopMenuOpenType = Window,
        WindowOpen = Window,
        FloatMenuOpenType = Custom,
        PluginOpen = Custom,
    }
}
