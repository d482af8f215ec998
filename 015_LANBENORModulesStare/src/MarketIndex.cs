namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Market choices of the bubble-chart speed filters (the RisingMarket / FallingMarket setting
    /// values, as text): Shanghai A, Shenzhen A, SME board, ChiNext. They suffix the setting keys.
    /// </summary>
    public static class MarketIndex
    {
        public const string SHAMarketIndex = "1";
        public const string SZAMarketIndex = "2";
        public const string ZXAMarketIndex = "3";
        public const string CYBMarketIndex = "4";
    }
}
