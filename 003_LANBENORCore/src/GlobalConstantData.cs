namespace LANBENOR.Core
{
    /// <summary>
    /// 全局常量
    /// </summary>
    public static class GlobalConstantData
    {
        /// <summary>
        /// 取系统配置时的终端号
        /// </summary>
        public const string TERMINALNO_SYSTEMCONFIG = "systemconfig";
    }
}
