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
        // Other spellings. The menu forwarded to its ParentID module (MainWindow's SingleMenuOpenType
        // when not clicked, FloatingWindow's LinkOpen) is one value; a Tab menu opens its own module.
        SingleMenuOpenType = TabToCustom,
        LayoutOpen = Tab,
        LinkOpen = TabToCustom,
        PopMenuOpenType = Window,
        WindowOpen = Window,
        FloatMenuOpenType = Custom,
        PluginOpen = Custom,
    }
}
