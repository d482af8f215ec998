/*
 * Constant prompt and status texts for the remote-assistance feature: the consent prompts, the
 * timeout, refusal, end, reconnect and disconnect messages, and a format string for the control
 * confirmation.
 */
namespace LANBENOR.RDP
{
    /// <summary>
    /// 远程协助界面上的提示文字
    /// </summary>
    public static class CommonStrings
    {
        public const string RDP_Toast_ConnectAgreement = "对方请求远程协助，同意后对方可查看并操作您的电脑";
        public const string RDP_Toast_ConnectAgreement_Government = "对方请求远程协助，同意后对方可查看并操作您的电脑，请确认对方身份";
        public const string RDP_TimeoutMsgText = "对方未响应，请稍后再试";
        public const string RDP_RefuseConnectMsgText = "对方拒绝了远程协助";
        public const string RDP_CloseMsgText2 = "远程协助已结束";
        public const string RDP_ReconnectMsgText = "连接中断，正在重新连接";
        public const string RDP_LoseLinkMsgText = "连接已断开";
        /// <summary>
        /// {0}、{1} 均为程序名
        /// </summary>
        public const string RemoteCommandString_EnableActionConfirm = "允许{0}的远程协助人员控制本机？控制期间可随时在{1}中停止。";
    }
}
