/*
 * Turns a web page task into a cross-link message, so a single shared instance sends a stock to
 * the individual-stock module.
 */
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 把网页任务转成联动消息
    /// </summary>
    public class MsgNotify : Singleton<MsgNotify>
    {
        /// <summary>
        /// STOCK_TOOL_DETAIL：在个股页打开该股；其他任务名不处理
        /// </summary>
        public void SendDataToTask(MQuote data, string taskName)
        {
            if (taskName == TaskName.STOCK_TOOL_DETAIL)
            {
                // The browser is the sender, and the quote itself is the payload.
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(data, SenderType.WebBrowser, null), true);
            }
        }
    }
}
