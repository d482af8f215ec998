/*
 * Holds the K-line property models for one market type and tracks their edit state. Each model is
 * identified by the combination of property name, K-line type, big-chart flag and zhanfa name.
 * GetPropertyValue reads a cached value or a factory default, SetPropertyValue updates or creates
 * an entry, and IsChanged reports whether any entry is marked Add or Modify. NotifyUpdate and
 * ResetData push updates to the models: the first does so after discarding entries marked Delete,
 * the second only for a subset chosen by K-line type.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.DataCenter
{
    public class KLMarketSettings
    {
        /// <summary>
        /// 当前缓存下的K线属性集合，用于保存和恢复
        /// </summary>
        private List<IKLPropertyModel> _klPropertiesCache;

        /// <summary>
        /// The market type is fixed here and exposed read-only through KLMarketType; the cache
        /// starts empty.
        /// </summary>
        public KLMarketSettings(KLMarketTypeEnum marketType)
        {
            SetKLMarketType(marketType);
            KLPropertiesCache = new List<IKLPropertyModel>();
        }

        public List<IKLPropertyModel> KLPropertiesCache { get => _klPropertiesCache; set => _klPropertiesCache = value; }

        private KLMarketTypeEnum _klMarketType;
        public KLMarketTypeEnum KLMarketType
        {
            get
            {
                return _klMarketType;
            }
        }

        private void SetKLMarketType(KLMarketTypeEnum marketType)
        {
            _klMarketType = marketType;
        }

        public bool IsChanged
        {
            get
            {
                return this.KLPropertiesCache.Any(e => e.Status == KLPropertyStatusEnum.Add || e.Status == KLPropertyStatusEnum.Modify);
            }
        }

        private E_MARKET_TYPE _OriginalMarketType;
        private E_SEC_TYPE _OriginalSecType;
        [System.Obsolete]
        public E_MARKET_TYPE OriginalMarketType { get => _OriginalMarketType; set => _OriginalMarketType = value; }
        [System.Obsolete]
        public E_SEC_TYPE OriginalSecType { get => _OriginalSecType; set => _OriginalSecType = value; }

        public void InitData(List<IKLPropertyModel> sources)
        {
            this.KLPropertiesCache = sources;
            // A source for which IsNotNullAndEmpty reports false is replaced by a new empty list
            // instead of being stored.
            if (KLPropertiesCache.IsNotNullAndEmpty() == false)
            {
                this.KLPropertiesCache = new List<IKLPropertyModel>();
            }
        }

        /// <summary>
        /// 当KLineBar改变后，执行此方法，触发K线图指标属性的更新
        /// </summary>
        public void NotifyUpdate()
        {
            // Entries marked Delete are dropped first, so only the remaining entries receive
            // NotifyUpdate.
            this.KLPropertiesCache.RemoveAll(e => e.Status == KLPropertyStatusEnum.Delete);
            this.KLPropertiesCache.ForEach(e =>
            {
                e.NotifyUpdate();
            });
        }

        /// <param name="klType">K线类型</param>
        public T GetPropertyValue<T>(KLPropertyEnum propertyName, System.Action<IKLPropertyModel> updateCallback, E_K_LINE_TYPE klType = E_K_LINE_TYPE.Day,
             SignalGroupEnum zhanfaName = SignalGroupEnum.TaiFei, bool isBigKLineChart = true)
        {
            IKLPropertyModel klMarketProperty = this.KLPropertiesCache.FirstOrDefault(
                e => e.PropertyName == propertyName && e.KLType == klType && e.IsBigChart == isBigKLineChart && e.ZhanfaName == zhanfaName);
            if (klMarketProperty != null)
            {
                // A matching entry whose value type is not T falls through to the factory default.
                KLPropertyModel<T> result = klMarketProperty as KLPropertyModel<T>;
                if (result != null)
                    return result.PropertyValue;
            }
            // The default instance is not added to the cache, so each such read creates a new one
            // and IsChanged is unaffected.
            var instance = KLPropertyFactory.CreateKLProperty(propertyName, klType) as KLPropertyModel<T>;
            if (instance != null)
            {
                instance.Status = KLPropertyStatusEnum.Normal;
                return instance.PropertyValue;
            }
            return default(T);
        }
        /// <param name="klType">K线类型</param>
        public void SetPropertyValue<T>(T propertyValue, KLPropertyEnum propertyName, KLMarketTypeEnum l1MarketType, SignalGroupEnum zhanfaName,
            E_K_LINE_TYPE klType, bool isBigChart, bool isGlobal, E_SEC_TYPE secType, E_MARKET_TYPE marketType, string windowInstanceName)
        {
            // The cast is part of the lookup, so an existing entry whose value type is not T is
            // treated as missing.
            var updateProperty = this.KLPropertiesCache.FirstOrDefault(e => e.PropertyName == propertyName && e.KLType == klType && e.IsBigChart == isBigChart && e.ZhanfaName == zhanfaName) as KLPropertyModel<T>;
            if (updateProperty != null)
            {
               
                updateProperty.SetValue(propertyValue,windowInstanceName, l1MarketType, zhanfaName,
                    klType, isBigChart, isGlobal, secType, marketType);
                return;
            }
            else
            {
                updateProperty = KLPropertyFactory.CreateKLProperty(propertyName, klType) as KLPropertyModel<T>;
                if (updateProperty != null)
                {
                    updateProperty.SetValue(propertyValue, windowInstanceName, l1MarketType, zhanfaName,
                    klType, isBigChart, isGlobal, secType, marketType);
                }
            }
            // Only reached for a new entry, so each key is added once. If the factory instance is
            // not of type T, nothing is added.
            if (updateProperty != null)
                this.KLPropertiesCache.Add(updateProperty);
        }

        public void ResetData(E_K_LINE_TYPE klType = E_K_LINE_TYPE.Day, SignalGroupEnum zhanfaName = SignalGroupEnum.TaiFei)
        {
            List<IKLPropertyModel> ret = null;
            // BigKLine refreshes only BigKLine entries. Any other type refreshes every
            // non-BigKLine entry. When that type is not FenShi and lies between E_KLT_5_MIN and
            // E_KLT_SEASON in enum order, it also refreshes the BigKLine entries of the given
            // zhanfa. For example, FenShi touches only the non-BigKLine entries.
            if (klType == E_K_LINE_TYPE.BigKLine)
            {
                ret = this.KLPropertiesCache.Where(e => e.KLType == klType).ToList();
            }
            else
            {
                ret =this.KLPropertiesCache.Where(e => e.KLType != E_K_LINE_TYPE.BigKLine).ToList();
                if (klType != E_K_LINE_TYPE.FenShi)
                {
                    var temp = this.KLPropertiesCache.Where(e => e.KLType == E_K_LINE_TYPE.BigKLine&&e.ZhanfaName==zhanfaName);
                    if (klType >= E_K_LINE_TYPE.E_KLT_5_MIN && klType <= E_K_LINE_TYPE.E_KLT_SEASON)
                    {
                        ret.AddRange(temp);
                    }
                }              
            }
            // Unlike NotifyUpdate, this does not remove entries marked Delete, so they are
            // notified as well.
            if (ret.IsNotNullAndEmpty())
            {
                ret.ForEach(e => e.NotifyUpdate());
            }
        }
    }
}
