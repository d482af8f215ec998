namespace LANBENOR.QuantCore
{
    /// <summary>
    /// 日志级别
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// 提示信息
        /// </summary>
        Info = 0,
        /// <summary>
        /// 警告
        /// </summary>
        Warn = 1,
        /// <summary>
        /// 错误
        /// </summary>
        Error = 2
    }
}
