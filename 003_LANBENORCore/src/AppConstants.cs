namespace LANBENOR.Core
{
    /// <summary>
    /// 应用常量
    /// </summary>
    public static class AppConstants
    {
        /// <summary>
        /// 取服务器列表的地址（配置项 RealmNameUrl）
        /// </summary>
        public static string RealmNameUrl => CoreConfig.RealmNameUrl;
    }
}
