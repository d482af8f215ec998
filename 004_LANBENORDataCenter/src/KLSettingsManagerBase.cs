/*
 * Keeps one window's K-line property settings split into market groups (indexes, plates, stocks),
 * creating each KLMarketSettings on first access. Reads and writes map a security type to its
 * group through GetMarket and delegate to that group; subclasses decide IsGlobal and may override
 * the mapping. Readers can register callbacks that NotifyUpdate replays with the matching property
 * from KLPropertiesCache. That flattened list is rebuilt only by InitData or
 * UpdatedKLPropertiesCache.
 */
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// K-line property settings of one window instance (KLSettingsFactory key), kept per market in
    /// KLMarketSettings. Readers pass a callback that is told when the property is saved.
    /// </summary>
    public abstract class KLSettingsManagerBase : IKLSettingsManager
    {
        private readonly Dictionary<KLMarketTypeEnum, KLMarketSettings> _markets = new Dictionary<KLMarketTypeEnum, KLMarketSettings>();
        /// <summary>
        /// Every GetPropertyValue call that passes a callback appends an entry, so one property can
        /// collect several callbacks, and each of them runs once per NotifyUpdate.
        /// </summary>
        private readonly List<KeyValuePair<KLPropertyEnum, Action<IKLPropertyModel>>> _callbacks = new List<KeyValuePair<KLPropertyEnum, Action<IKLPropertyModel>>>();

        protected KLSettingsManagerBase(string windowInstanceName)
        {
            WindowInstanceName = windowInstanceName;
        }

        public string WindowInstanceName { get; set; }

        public List<IKLPropertyModel> KLPropertiesCache { get; private set; } = new List<IKLPropertyModel>();

        public bool IsChanged
        {
            get { return _markets.Values.Any(m => m.IsChanged); }
        }

        protected abstract bool IsGlobal { get; }

        /// <summary>
        /// The market a security's settings are kept under.
        /// </summary>
        protected virtual KLMarketTypeEnum GetMarket(E_SEC_TYPE secType, E_MARKET_TYPE marketType)
        {
            // Only secType decides here: E_ST_INDEX goes to Indexes, E_ST_PLATE and E_ST_CONC go
            // to Plates, and everything else, including the default Stock, goes to Stocks;
            // marketType is available to overrides.
            switch (secType)
            {
                case E_SEC_TYPE.E_ST_INDEX:
                    return KLMarketTypeEnum.Indexes;
                case E_SEC_TYPE.E_ST_PLATE:
                case E_SEC_TYPE.E_ST_CONC:
                    return KLMarketTypeEnum.Plates;
                default:
                    return KLMarketTypeEnum.Stocks;
            }
        }

        private KLMarketSettings Market(KLMarketTypeEnum market)
        {
            // Creates the group on demand, so reads and writes always find a KLMarketSettings.
            if (!_markets.TryGetValue(market, out var settings))
            {
                _markets[market] = settings = new KLMarketSettings(market);
            }
            return settings;
        }

        public void InitData(List<IKLPropertyModel> source)
        {
            // Drops all groups and rebuilds them from source grouped by L1MarketType; a null
            // source leaves no groups and an empty cache.
            _markets.Clear();
            foreach (var group in (source ?? new List<IKLPropertyModel>()).GroupBy(p => p.L1MarketType))
            {
                Market(group.Key).InitData(group.ToList());
            }
            UpdatedKLPropertiesCache();
        }

        public void UpdatedKLPropertiesCache()
        {
            // Concatenates every group's cached properties and drops null entries.
            KLPropertiesCache = _markets.Values.SelectMany(m => m.KLPropertiesCache).Where(p => p != null).ToList();
        }

        public void NotifyUpdate(ActionStatus actionStatus)
        {
            foreach (var market in _markets.Values)
            {
                market.NotifyUpdate();
            }
            List<KeyValuePair<KLPropertyEnum, Action<IKLPropertyModel>>> callbacks;
            lock (_callbacks)
            {
                // Callbacks are copied under the lock, so a callback that registers another one,
                // or a reader on another thread, cannot change the list while it is being looped
                // over.
                callbacks = _callbacks.ToList();
            }
            foreach (var callback in callbacks)
            {
                // Passes the first cached property with a matching name, whatever its market; a
                // callback with no match is skipped.
                var property = KLPropertiesCache.FirstOrDefault(p => p.PropertyName == callback.Key);
                if (property != null)
                {
                    callback.Value(property);
                }
            }
        }

        public T GetPropertyValue<T>(KLPropertyEnum propertyName, Action<IKLPropertyModel> updateCallback, object sender, E_SEC_TYPE secType = E_SEC_TYPE.Stock, E_MARKET_TYPE marketType = E_MARKET_TYPE.A_share, E_K_LINE_TYPE klType = E_K_LINE_TYPE.K_REAL, SignalGroupEnum zhanfaName = SignalGroupEnum.MACD, bool isBigKLineChart = true)
        {
            if (updateCallback != null)
            {
                lock (_callbacks)
                {
                    _callbacks.Add(new KeyValuePair<KLPropertyEnum, Action<IKLPropertyModel>>(propertyName, updateCallback));
                }
            }
            // The callback is also handed on to the market settings, in addition to being kept for
            // NotifyUpdate.
            return Market(GetMarket(secType, marketType)).GetPropertyValue<T>(propertyName, updateCallback, klType, zhanfaName, isBigKLineChart);
        }

        public void SetPropertyValue<T>(T value, KLPropertyEnum propertyName, E_SEC_TYPE secType = E_SEC_TYPE.Stock, E_MARKET_TYPE marketType = E_MARKET_TYPE.A_share, E_K_LINE_TYPE klType = E_K_LINE_TYPE.K_REAL, SignalGroupEnum zhanfaName = SignalGroupEnum.MACD, bool isBigKLineChart = true)
        {
            var market = GetMarket(secType, marketType);
            // KLMarketSettings.SetPropertyValue takes zhanfaName before klType, the reverse of
            // this method's parameter order.
            Market(market).SetPropertyValue(value, propertyName, market, zhanfaName, klType, isBigKLineChart, IsGlobal, secType, marketType, WindowInstanceName);
        }

        public void ResetData(E_SEC_TYPE secType = E_SEC_TYPE.Stock, E_MARKET_TYPE marketType = E_MARKET_TYPE.A_share, E_K_LINE_TYPE klType = E_K_LINE_TYPE.K_REAL, SignalGroupEnum zhanfaName = SignalGroupEnum.MACD)
        {
            Market(GetMarket(secType, marketType)).ResetData(klType, zhanfaName);
        }
    }
}
