namespace LANBENOR.Core
{
    /// <summary>
    /// 更新配置
    /// </summary>
    public static class UpdateConfig
    {
        /// <summary>
        /// 本地更新配置文件
        /// </summary>
        public const string UpdaterXmlPath = UpdateHandler.UPDATER_XML;

        /// <summary>
        /// 由更新流程启动更新程序时传的参数
        /// </summary>
        public const string ForceUpdateArg = "force";
    }
}
