/*
 * Turns a menu click into a crosslink message for the receiving module.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 模块发出的界面事件
    /// </summary>
    public static class EventAggregator
    {
        /// <summary>
        /// 菜单点击：菜单发给 receiver（主窗口按菜单打开模块）
        /// </summary>
        public static void PublishMenuClick(ModuleIdEnum receiver, MenuModel menu)
        {
            // The menu model itself is the message content, sent with the same true flag
            // FunctionHotKeyHandler uses.
            Singleton<CrosslinkManager>.Instance.Send(receiver, menu, true);
        }
    }
}
