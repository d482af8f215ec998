namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Two display states for a panel: folded away or shown.
    /// </summary>
    public enum ECollapseDisplay
    {
        /// <summary>
        /// 收起
        /// </summary>
        COLLAPSE,
        /// <summary>
        /// 展开
        /// </summary>
        DISPLAY
    }
}
