/*
 * Contracts for a chart property model and its value. A model carries an ID, a status, the context
 * it was set for (window, market, K-line type, signal group, security and market type) and a raw
 * value string. It can be copied, cloned, compared, stored and told to notify.
 */
namespace LANBENOR.Model
{
    public interface IKLPropertyModel
    {
        int ID { get; }

        KLPropertyStatusEnum Status { get; set; }

        ActionStatus ActionStatus { get; set; }

        void SetValue(string propertyValueStr, string windowInstanceName, KLMarketTypeEnum l1MarketType,
            SignalGroupEnum zhanfaName, E_K_LINE_TYPE klType, bool isBigChart, bool isGlobal, E_SEC_TYPE secType,
            E_MARKET_TYPE marketType
            );

        /// <summary>
        /// needCopyValue defaults to false when the caller omits it.
        /// </summary>
        void CopyFrom(IKLPropertyModel model, bool needCopyValue = false);

        IKLPropertyModel Clone();

        bool Compare(IKLPropertyModel obj);

        IKLPropertyModel GenerateObject();

        void SetStoredValue();

        void NotifyUpdate();

        string WindowInstanceName { get; }

        KLMarketTypeEnum L1MarketType { get; }

        SignalGroupEnum ZhanfaName { get; }

        E_K_LINE_TYPE KLType { get; }

        bool IsBigChart { get; }

        bool IsGlobal { get; }

        KLPropertyEnum PropertyName { get; }

        string PropertyValueStr { get; }

        E_SEC_TYPE SecType { get; }

        E_MARKET_TYPE MarketType { get; }

        string IndexName { get; }

        string Field1 { get; }
    }

    /// <summary>
    /// The value type offers only cloning and comparison, the same pair the model exposes for whole
    /// models.
    /// </summary>
    public interface IKLPropertyValue
    {
        IKLPropertyValue Clone();

        bool Compare(IKLPropertyValue newValue);
    }
}
