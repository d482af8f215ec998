namespace LANBENOR.Model
{
    /// <summary>
    /// 遍历操作类型
    /// </summary>
    public enum KeyboardWizardType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default,
        /// <summary>
        /// 叠加个股
        /// </summary>
        OverlayStock,
        /// <summary>
        /// 添加自选股
        /// </summary>
        AddSelfStock,
        /// <summary>
        /// 融资融券
        /// </summary>
        MarginFinance,
        OPEN = 4,
    }
}
