/*
 * Picks the intraday time-axis layout for a security code from its market type and the single-day,
 * call-auction and after-hours flags. Hong Kong and US markets are decided first. Any other
 * market, including an empty code, falls through to the mainland layouts, where after-hours
 * layouts are used only for KC securities.
 */
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 按证券所在市场取分时布局
    /// </summary>
    public static class SymmetricFactory
    {
        /// <summary>
        /// A single shared instance. Every collection that falls back to CNSetting sees any
        /// SetTradingDate or SetMultipleDaySetting call made on it.
        /// </summary>
        private static readonly SymmetricSettingBase cnSetting = new CNSymmetricSetting();

        /// <summary>
        /// 沪深单日布局
        /// </summary>
        public static SymmetricSettingBase CNSetting
        {
            get { return cnSetting; }
        }

        /// <param name="secCode">证券代码</param>
        /// <param name="isSingleDay">单日（否则多日）</param>
        /// <param name="hasCallAuction">包括集合竞价</param>
        /// <param name="isKCAfterHours">科创板包括盘后交易</param>
        public static SymmetricSettingBase GetSymmetricSetting(string secCode, bool isSingleDay = true, bool hasCallAuction = false, bool isKCAfterHours = false)
        {
            E_MARKET_TYPE market = string.IsNullOrEmpty(secCode) ? E_MARKET_TYPE.E_MT_NO : ComponetConvert.GetMarketType(secCode);
            switch (market)
            {
                case E_MARKET_TYPE.E_MT_HK:
                case E_MARKET_TYPE.E_MT_HIS:
                    // For Hong Kong, hasCallAuction and isKCAfterHours are ignored.
                    return isSingleDay ? new HKSymmetricSetting() : new HKSymmetricSettingMultiDay();
                case E_MARKET_TYPE.E_MT_NASDAQ:
                case E_MARKET_TYPE.E_MT_NYSE:
                case E_MARKET_TYPE.E_MT_AMEX:
                case E_MARKET_TYPE.E_MT_USI:
                    // US markets get one layout whatever the flags say, including isSingleDay.
                    return new USSymmetricSetting();
            }
            bool isKC = !string.IsNullOrEmpty(secCode) && ComponetConvert.GetSecType(secCode) == E_SEC_TYPE.E_ST_KC;
            // KC securities without isKCAfterHours use the ordinary mainland layouts below.
            if (isKC && isKCAfterHours)
            {
                if (!isSingleDay)
                {
                    return new CNKCSymmetricSettingMultiDay();
                }
                return hasCallAuction ? new CNKCSymmetricSettingCallauction() : new CNKCSymmetricSetting();
            }
            // Multi-day layouts ignore hasCallAuction.
            if (!isSingleDay)
            {
                return new CNSymmetricSettingMultiDay();
            }
            return hasCallAuction ? new CNSymmetricSettingCallauction() : new CNSymmetricSetting();
        }
    }
}
