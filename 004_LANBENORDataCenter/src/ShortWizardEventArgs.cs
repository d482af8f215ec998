/*
 * Carries one intraday shortcut-bar notification from the data handler to its listeners: the
 * refresh kind, the monitor items it concerns, and whether the subscription is for stocks or
 * blocks. RefreshType and MonitorItems are fixed by the constructor, while WizardSubscribeType can
 * still be reassigned by a receiver.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 盘中快捷栏事件参数
    /// </summary>
    public class ShortWizardEventArgs : EventArgs
    {
        /// <summary>
        /// 刷新方式
        /// </summary>
        private ShortWizardRefreshType refreshType;

        /// <summary>
        /// 监控项
        /// </summary>
        private List<MonitorItem> monitorItems;

        /// <summary>
        /// 订阅类型
        /// </summary>
        private SubscribeType wizardSubscribeType;

        /// <summary>
        /// 构造盘中快捷栏事件参数
        /// </summary>
        /// <param name="refreshType"></param>
        /// <param name="monitorItems"></param>
        /// <param name="subscribeType"></param>
        public ShortWizardEventArgs(ShortWizardRefreshType refreshType, List<MonitorItem> monitorItems = null, SubscribeType subscribeType = SubscribeType.STOCK)
        {
            RefreshType = refreshType;
            // Null for notifications that carry no items, such as Reconnected and QuoteInit, and
            // for failed or empty queries.
            MonitorItems = monitorItems;
            WizardSubscribeType = subscribeType;
        }

        /// <summary>
        /// 刷新方式
        /// </summary>
        public ShortWizardRefreshType RefreshType
        {
            get { return refreshType; }
            private set { refreshType = value; }
        }

        /// <summary>
        /// 监控项
        /// </summary>
        public List<MonitorItem> MonitorItems
        {
            get { return monitorItems; }
            private set { monitorItems = value; }
        }

        /// <summary>
        /// 订阅类型
        /// </summary>
        public SubscribeType WizardSubscribeType
        {
            get { return wizardSubscribeType; }
            // Public setter, unlike the other two properties, so the type can be changed after
            // construction.
            set { wizardSubscribeType = value; }
        }
    }
}
