/*
 * Holds the shared connection-failure code -999 and the fixed user-facing Chinese messages for
 * network loss, server-interface errors, general exceptions and error reports.
 */
namespace LANBENOR.Core
{
    /// <summary>
    /// 异常错误码及错误信息
    /// </summary>
    public static class AIErrorCode
    {
        /// <summary>
        /// 连接失败
        /// </summary>
        public const int Disconnected = -999;

        public const string DisconnectedErrorMsg = "当前网络连接存在异常，请检查您的网络连接后重试！";

        public const string ServerInterfaceErrorMsg = "服务器出错，崩溃啦！我们都有不顺利的时候";

        public const string ExceptionErrorMsg = "抱歉，应用程序出现异常！请稍后再试";

        public const string ReportErrorMsg = "抱歉，您的程序遇到问题，请稍后再试。点击下方报告按钮反馈相关错误信息，程序员小哥哥将加班加点为您解决！";
    }
}
