using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// The K-line settings shared by every chart: one set for all markets.
    /// </summary>
    public class GlobalKLSettingsManager : KLSettingsManagerBase
    {
        public GlobalKLSettingsManager(string windowInstanceName)
            : base(windowInstanceName)
        {
        }

        protected override bool IsGlobal => true;

        protected override KLMarketTypeEnum GetMarket(E_SEC_TYPE secType, E_MARKET_TYPE marketType)
        {
            return KLMarketTypeEnum.None;
        }
    }
}
