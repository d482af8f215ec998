/*
 * Contract for a ShortWizard data source identified by Key and Name. It exposes its setting items,
 * group settings and intraday configuration, the stock codes and quote level it expects, and how
 * many items go into each request. Callers can read preliminary MonitorItem lists either directly
 * or through callbacks. They can subscribe by callback and target object, either to stocks or to a
 * block type, and they can reload, clear the cache, react to reconnection, or narrow results with
 * the ST and new-stock filters.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// The handler carries a group id and a security code.
    /// </summary>
    public delegate void ProductTrialedHandler(string groupId, string secCode);

    public interface IShortWizardDataHandler : IDisposable
    {
        string Key { get; }
        bool IsFristLoad { get;  }
        string Name { get; }
        List<ShortWizardItemType> SettingItems { get; }
        List<ShortWizardGroupSetting> GroupSettingItems { get; }
        IntradaySetttingConfig IntradaySetttingConfig { get; }
        QuoteLevel ExpectLevel { get; }
        List<int> ExpectItems { get; }
        List<string> StockCodes { get; }
        int PerRequestCount { get; }

        List<MonitorItem> GetPreItems();
        void AsyncGetPreItems(Action<List<MonitorItem>> callback);

        void AsyncGetBlockPreItems(Action<List<MonitorItem>> callback, BLOCK_TYPE blockType = BLOCK_TYPE.NONE);
        void SubscribeShortWizard(Action<ShortWizardEventArgs> callback, object target, List<string> selfStockCodes = null);

        void SubscribeBlock(Action<ShortWizardEventArgs> callback, object target, BLOCK_TYPE blockType);

        void InternalReload();

        void InternalClearCache();

        void UnsubscribeShortWizard(Action<ShortWizardEventArgs> callback, object target);

        void UnsubscribeShortWizard();

        void StoreSettingConfig();

        void InitSettingItems();

        void InvokeReconnected();

        bool CheckCondition(MonitorItem item);

        void FilterSTStock(bool filterSt);

        void FilterNewStock(bool filterNew);

        SubscribeType WizardSubscribeType { get;}

    }
}
