/*
 * Extension methods that classify security codes as A or B shares or as stocks, and turn short
 * codes into long ones. The string overloads split a code with ComponetConvert into market type
 * and stock code. The SecQuote overload reads both straight from the quote. Each then tests the
 * stock code against prefixes held in Utility. ShortToLongCode uses three static tables that the
 * static constructor fills once and that are only read afterwards: an exact-match dictionary for
 * inner fund and yield curve codes, and two lists of three-character prefixes.
 */
using System.Collections.Generic;

using LANBENOR.Model;

namespace LANBENOR.Model
{
    ///<summary>
    ///证券代码扩展类
    /// <remarks>键值的存储应保持与 服务端 SecCodeNameCache 类中 nWeakSecLongCodeList 个数保持一致 </remarks>
    ///</summary>
    public static class SecCodeExtension
    {
        // 短代码转换为长代码
        private static Dictionary<string, string> g_dicMapping = new Dictionary<string, string>();
        /// <summary>
        /// Three-character prefixes that ShortToLongCode checks right after the ZS test. If no
        /// earlier test matched, a short code whose first three characters are in this list, such
        /// as "000001", gets MARKETTYPE_SH_A_SHARE put in front.
        /// </summary>
        private static List<string> g_lstZSIndex = new List<string>() { "000", "001", "002", "003", "004", "005", "006", "009", "010", "011", "012", "013" };
        /// <summary>
        /// Three-character prefixes that, along with the BKGN and CYB prefixes, send a short code
        /// to the MARKETTYPE_SZ_SHARE branch. This list is consulted only when g_lstZSIndex did not
        /// match.
        /// </summary>
        private static List<string> g_lstSZB = new List<string>() { "203", "030", "031", "032" ,"033"};
        /// <summary>
        /// Runs once, before the first use of the class. Dictionary.Add throws on a repeated key,
        /// so each key may be added only once. Keys must be upper case because ShortToLongCode
        /// upper-cases its input before the lookup.
        /// </summary>
        static SecCodeExtension()
        {
            // Entries are matched against the whole upper-cased input, never a prefix. Only inputs
            // that begin with one of the three inner prefixes ever reach this lookup.
            g_dicMapping.Add("300", "399300");

            g_dicMapping.Add("100", "399100");
            g_dicMapping.Add("101", "399101");
            g_dicMapping.Add("102", "399102");
            g_dicMapping.Add("103", "399103");
            g_dicMapping.Add("104", "399104");

            g_dicMapping.Add("$H$", "$HKIndex$");
            g_dicMapping.Add("$N$", "$NEEQ$");
            g_dicMapping.Add("$G$", "2007");
        }

        /// <summary>
        /// 获取股票A/B股类型(深圳为空则为空)
        /// </summary>
        public static bool CheckABType(this string secCode)
        {
            // Starts as A share. A market other than SH or SZ, an empty stock code, or a code
            // matching none of the prefixes all return true. Only a matching B prefix returns
            // false.
            bool bAStock = true;
            E_MARKET_TYPE eMarketType = ComponetConvert.GetMarketType(secCode);
            string strStockCode = ComponetConvert.GetStockCode(secCode);
            switch (eMarketType)
            {
                // Prefixes are tried in order and the first match wins: a Shanghai code starting
                // with Utility.SH is treated as A even if it would also match Utility.SHB.
                case E_MARKET_TYPE.E_MT_SH:
                    if (!string.IsNullOrEmpty(strStockCode))
                    {
                        if (strStockCode.StartsWith(Utility.SH))
                        {
                            bAStock = true;
                        }
                        else if (strStockCode.StartsWith(Utility.SHB))
                        {
                            bAStock = false;
                        }
                    }
                    break;
                // For Shenzhen, both the SZ and CYB prefixes count as A shares; only SZB gives
                // false.
                case E_MARKET_TYPE.E_MT_SZ:
                    if (!string.IsNullOrEmpty(strStockCode))
                    {
                        if (strStockCode.StartsWith(Utility.SZ))
                        {
                            bAStock = true;
                        }
                        else if (strStockCode.StartsWith(Utility.CYB))
                        {
                            bAStock = true;
                        }
                        else if (strStockCode.StartsWith(Utility.SZB))
                        {
                            bAStock = false;
                        }
                    }
                    break;
            }

            return bAStock;
        }

        /// <summary>
        /// 是否是股票
        /// </summary>
        /// <param name="secCode"></param>
        /// <returns></returns>
        public static bool IsStockSec(this string secCode)
        {
            // Only E_ST_STOCK and E_ST_KC count as stocks. Every other value from GetSecType falls
            // through the switch and returns false.
            bool bStock = false;
            switch (ComponetConvert.GetSecType(secCode))
            {
                case E_SEC_TYPE.E_ST_STOCK:
                    bStock = true;
                    break;
                case E_SEC_TYPE.E_ST_KC:
                    bStock = true;
                    break;
            }

            return bStock;
        }

        /// <summary>
        /// 获取股票A/B股类型(深圳为空则为空)
        /// </summary>
        public static bool CheckABType(this SecQuote quote)
        {
            // Same rules as the string overload, but market and stock code come from the quote's
            // MarketNo and StockCode instead of ComponetConvert, so the two overloads must be
            // changed together. A null quote throws NullReferenceException at the first property
            // read.
            bool bAStock = true;
            E_MARKET_TYPE eMarketType = quote.MarketNo;
            string strStockCode = quote.StockCode;
            switch (eMarketType)
            {
                case E_MARKET_TYPE.E_MT_SH:
                    if (!string.IsNullOrEmpty(strStockCode))
                    {
                        if (strStockCode.StartsWith(Utility.SH))
                        {
                            bAStock = true;
                        }
                        else if (strStockCode.StartsWith(Utility.SHB))
                        {
                            bAStock = false;
                        }
                    }
                    break;
                case E_MARKET_TYPE.E_MT_SZ:
                    if (!string.IsNullOrEmpty(strStockCode))
                    {
                        if (strStockCode.StartsWith(Utility.SZ))
                        {
                            bAStock = true;
                        }
                        else if (strStockCode.StartsWith(Utility.CYB))
                        {
                            bAStock = true;
                        }
                        else if (strStockCode.StartsWith(Utility.SZB))
                        {
                            bAStock = false;
                        }
                    }
                    break;
            }
            return bAStock;
        }

        /// <summary>
        /// 获取股票A/B股类型(深圳为空则为空)
        /// </summary>
        /// <param name="secCode"></param>
        public static bool DailyLimitReviewCheckABType(this string secCode)
        {
            // Unlike CheckABType, this starts at false, so only a recognized A prefix returns
            // true. Unknown markets, empty codes and B shares all return false.
            bool bAStock = false;
            E_MARKET_TYPE eMarketType = ComponetConvert.GetMarketType(secCode);
            string strStockCode = ComponetConvert.GetStockCode(secCode);
            switch (eMarketType)
            {
                case E_MARKET_TYPE.E_MT_SH:
                    if (!string.IsNullOrEmpty(strStockCode))
                    {
                        // Besides Utility.SH, a Shanghai code also counts when the first four
                        // characters of the full secCode, not the parsed stock code, equal
                        // Utility.KC. This Substring is reached only when the SH prefix test
                        // fails, and then secCode needs at least four characters or it throws
                        // ArgumentOutOfRangeException.
                        if (strStockCode.StartsWith(Utility.SH) ||
                            secCode.Substring(0, 4) == Utility.KC)
                        {
                            bAStock = true;
                        }
                    }
                    break;
                case E_MARKET_TYPE.E_MT_SZ:
                    if (!string.IsNullOrEmpty(strStockCode))
                    {
                        // There is no SZB test here: Shenzhen B codes simply keep the false
                        // default.
                        if (strStockCode.StartsWith(Utility.SZ) ||
                            strStockCode.StartsWith(Utility.CYB))
                        {
                            bAStock = true;
                        }
                    }
                    break;
            }

            return bAStock;
        }

        /// <summary>
        /// 短代码转换位长代码
        /// </summary>
        /// <param name="shortCode">短代码</param>
        /// <returns></returns>
        public static string ShortToLongCode(this string shortCode)
        {
            // Fallback for every input no branch accepts. It is returned at once for null, empty,
            // or input shorter than three characters, which keeps the Substring(0, 3) and
            // Substring(3) calls below in range.
            string outCode = Utility.INVALID_SEC_CODE;
            if (string.IsNullOrEmpty(shortCode) || shortCode.Length < 3)
            {
                return outCode;
            }
            // Upper-casing makes the prefix tests and the dictionary lookup ignore the case of the
            // input.
            shortCode = shortCode.ToUpper();
            // 上证海外指数等
            if (shortCode.StartsWith(Utility.MARKETTYPE_SH_INNER_FUND) ||
                shortCode.StartsWith(Utility.MARKETTYPE_SZ_INNER_FUND) ||
                shortCode.StartsWith(Utility.MARKETTYPE_SZ_INNER_YIELD_CURVE))
            {
                // TryGetValue sets outCode to null when the key is absent. An unknown code with
                // one of these prefixes therefore returns null, not INVALID_SEC_CODE.
                g_dicMapping.TryGetValue(shortCode, out outCode);
                return outCode;
            }
            
            // ZS codes lose their first three characters and take MARKETTYPE_DEFAULT in front. For
            // example, a 9-character input yields MARKETTYPE_DEFAULT followed by its last 6
            // characters.
            if (shortCode.StartsWith(Utility.ZS))
            {
                return Utility.MARKETTYPE_DEFAULT + shortCode.Substring(3);
            }

            //上证A股
            if (g_lstZSIndex.Contains(shortCode.Substring(0, 3)))
            {
                // The order of tests matters: a prefix in g_lstZSIndex wins over the Shenzhen
                // branch below. The whole short code is kept after the market prefix.
                return Utility.MARKETTYPE_SH_A_SHARE + shortCode;
            }
            else if (shortCode.StartsWith(Utility.BKGN) || shortCode.StartsWith(Utility.CYB) ||
                     g_lstSZB.Contains(shortCode.Substring(0, 3)))
            {
                // Reached for BKGN or CYB prefixes, or when the first three characters are in
                // g_lstSZB. If no earlier test matched, "030123" becomes MARKETTYPE_SZ_SHARE
                // followed by "030123".
                return Utility.MARKETTYPE_SZ_SHARE + shortCode;
            }
            // Any other code, such as one whose first three characters appear in neither list,
            // returns INVALID_SEC_CODE.
            return outCode;
        }
    }
}
