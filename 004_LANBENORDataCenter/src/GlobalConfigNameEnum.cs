namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 保存的全局设置的名称（用户参数 ParamName）
    /// </summary>
    public static class GlobalConfigNameEnum
    {
        /// <summary>
        /// 盘中（短线精灵）设置：过滤 ST、新股等
        /// </summary>
        public const string GAT_INTRADAYSETTTING_CONFIG = GlobalSettingsManager.SETTING_INTRADAY;
    }
}
