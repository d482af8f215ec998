/*
 * Splits a security code by position: characters 0 and 1 parse as the market type, characters 2
 * and 3 as the security type, and the rest is the stock code. Each part is used only when the
 * string is longer than four characters.
 */
namespace LANBENOR.Model
{
    using System;

    public static class ComponetConvert
    {
        public static E_SEC_TYPE GetSecType(string dtSecCode)
        {
            E_SEC_TYPE e_st_unknown = E_SEC_TYPE.E_ST_UNKNOWN;
            return ((dtSecCode?.Length > 4) ? (System.Enum.TryParse<E_SEC_TYPE>(dtSecCode.Substring(2, 2), out e_st_unknown) ? e_st_unknown : e_st_unknown) : e_st_unknown);
        }

        public static E_MARKET_TYPE GetMarketType(string dtSecCode)
        {
            E_MARKET_TYPE marketType = E_MARKET_TYPE.E_MT_NO;
            if (dtSecCode?.Length > 4)
            {
                System.Enum.TryParse<E_MARKET_TYPE>(dtSecCode.Substring(0, 2), out marketType);
            }
            return marketType;
        }

        /// <summary>
        /// A null code or one of four characters or fewer is returned unchanged.
        /// </summary>
        public static string GetStockCode(string dtSecCode) => 
            ((dtSecCode?.Length > 4) ? dtSecCode.Substring(4, dtSecCode.Length - 4) : dtSecCode);
    }
}
