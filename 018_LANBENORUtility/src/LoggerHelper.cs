namespace LANBENOR.Utility
{
    /// <summary>
    /// 日志辅助类
    /// </summary>
    public static class LoggerHelper
    {
        /// <summary>
        /// 默认日志
        /// </summary>
        private static readonly NLogger _defaultLogger = new NLogger("LANBENORUtility");
        /// <summary>
        /// 默认日志
        /// </summary>
        public static NLogger DefaultLogger
        {
            get
            {
                return _defaultLogger;
            }
        }
        
        /// <summary>
        /// 产品日志
        /// </summary>
        private static readonly NLogger _logger = new NLogger("Product");
        /// <summary>
        /// 产品日志
        /// </summary>
        public static NLogger Logger
        {
            get
            {
                return _logger;
            }
        }
        /// <summary>
        /// 通讯日志
        /// </summary>
        private static readonly NLogger _socketLoger = new NLogger("Socket");
        /// <summary>
        /// 通讯日志
        /// </summary>
        public static NLogger SocketLogger
        {
            get
            {
                return _socketLoger;
            }
        }

        /// <summary>
        /// 更新配置
        /// </summary>
        /// <param name="userName"></param>
        public static void UpdateConfig(string userName = null)
        {
            // A null userName leaves every path as configured.
            if (userName != null)
            {
                // This rewrites the targets named "Product", "ProductError" and
                // "ProductPerformance", plus the matching Socket targets. The literal text
                // "userName" is replaced in their file and archive names. Once replaced it is
                // gone, so a later call with another name changes nothing. The LANBENORUtility
                // logger is not moved.
                Logger.UpdateConfig(userName);
                SocketLogger.UpdateConfig(userName);
                // Targets were edited in place, so existing loggers must be reconfigured to use
                // the new paths.
                NLog.LogManager.ReconfigExistingLoggers();
            }
        }
    }
}
