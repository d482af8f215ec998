using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Hands out one short-wizard (intraday movement) handler per name and level, gives the default
    /// monitor settings, and subscribes the handlers to the monitor pushes of QuoteCore: a pushed
    /// item that passes the handler's condition reaches its callback.
    /// </summary>
    public class ShortWizardCore : Singleton<ShortWizardCore>
    {
        private readonly ConcurrentDictionary<string, IShortWizardDataHandler> _handlers = new ConcurrentDictionary<string, IShortWizardDataHandler>();
        private readonly ConcurrentDictionary<ShortWizardDataHandler, Action<MonitorItem>> _subscriptions = new ConcurrentDictionary<ShortWizardDataHandler, Action<MonitorItem>>();

        public IShortWizardDataHandler GetShortWizardDataHandler(string name, QuoteLevel expectLevel, List<int> expectSettingItems = null)
        {
            return _handlers.GetOrAdd(string.Format("{0}_{1}", name, expectLevel), key => new ShortWizardDataHandler(name, expectLevel, expectSettingItems));
        }

        /// <summary>
        /// The given monitor types, all checked.
        /// </summary>
        public List<ShortWizardItemType> GetDefaultSettingItems(List<int> monitorTypes)
        {
            return monitorTypes.Select(t => NewItem((E_MONITOR_TYPE)t)).ToList();
        }

        /// <summary>
        /// Every monitor type of this version (1-39; the stare module's own kinds are not pushed here), all checked.
        /// </summary>
        public List<ShortWizardItemType> GetDefaultSettingItems(QuoteLevel level)
        {
            return Enum.GetValues(typeof(E_MONITOR_TYPE)).Cast<E_MONITOR_TYPE>().Where(t => t <= E_MONITOR_TYPE.E_MONITOR_NUCLEAR_BUTTON).Select(NewItem).ToList();
        }

        /// <summary>
        /// No monitor groups are configured by default.
        /// </summary>
        public List<ShortWizardGroupSetting> GetGroupSettingItems()
        {
            return new List<ShortWizardGroupSetting>();
        }

        public void SubscribeShortWizard(ShortWizardDataHandler handler, Action<ShortWizardEventArgs> callback)
        {
            Subscribe(handler, callback, SubscribeType.STOCK);
        }

        public void SubscribeBlock(ShortWizardDataHandler handler, Action<ShortWizardEventArgs> callback)
        {
            Subscribe(handler, callback, SubscribeType.BLOCK);
        }

        public void UnsubscribeShortWizard(ShortWizardDataHandler handler, Action<ShortWizardEventArgs> callback)
        {
            if (_subscriptions.TryRemove(handler, out var pushed))
            {
                QuoteCore.UnSubscribeTopic(Topic(handler), handler.StockCodes, handler, pushed, DataCenterContext.QuoteLevel);
            }
        }

        private void Subscribe(ShortWizardDataHandler handler, Action<ShortWizardEventArgs> callback, SubscribeType type)
        {
            Action<MonitorItem> pushed = item =>
            {
                if (handler.CheckCondition(item))
                {
                    callback(new ShortWizardEventArgs(ShortWizardRefreshType.Pushed, new List<MonitorItem> { item }, type));
                }
            };
            if (_subscriptions.TryAdd(handler, pushed))
            {
                QuoteCore.SubscribeTopic(Topic(handler), handler.StockCodes, handler, pushed, DataCenterContext.QuoteLevel);
            }
        }

        /// <summary>
        /// A level-1 handler with codes takes the level-1 topic; one without codes follows the whole market,
        /// which only the all-market topic carries (QuoteCore.IsSubscribe: a level-1 subscription without
        /// codes is never sent). Both are kept under the current quote level, where QuoteCore.OnPushed
        /// looks the subscribers of a push up.
        /// </summary>
        private static string Topic(ShortWizardDataHandler handler)
        {
            return handler.ExpectLevel == QuoteLevel.L1 && handler.StockCodes != null ? TarsFunctionNames.S_L1_COMMON_SUBSCRIBE : TarsFunctionNames.S_COMMON_SUBSCRIBE;
        }

        private static ShortWizardItemType NewItem(E_MONITOR_TYPE type)
        {
            return new ShortWizardItemType { eMonitorType = (int)type, sMonitorName = type.GetRemark(), IsChecked = true };
        }
    }
}
