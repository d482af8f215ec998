namespace LANBENOR.Core
{
    public partial class ServerConfigHandler
    {
        /// <summary>
        /// 默认（正式）服务器环境
        /// </summary>
        public const string DefaultServerEnv = "release";
    }
}
