/*
 * Adds string extension methods that classify a security code by market and by security kind,
 * leaving the parsing to ComponetConvert. GetSecType first looks at ComponetConvert's type code.
 * Only when that code is not one of the five listed kinds does it fall back to the market and, for
 * SH and SZ, to the leading digits of the six-digit stock code. A path that matches nothing ends
 * at SecType.Unknown.
 */
using System;

namespace LANBENOR.Model
{
    public static class SecTypeExtensions
    {
        /// <summary>
        /// 代码所属市场（同 ComponetConvert.GetMarketType）
        /// </summary>
        public static E_MARKET_TYPE GetMarketType(this string dtSecCode)
        {
            return ComponetConvert.GetMarketType(dtSecCode);
        }

        /// <summary>
        /// Maps a code to a SecType. Example: a code that ComponetConvert reports as E_ST_INDEX
        /// returns Index at once, even if its market is SH and its digits start with 60, because
        /// the type check runs before any prefix test.
        /// </summary>
        public static SecType GetSecType(this string dtSecCode)
        {
            switch (ComponetConvert.GetSecType(dtSecCode))
            {
                case E_SEC_TYPE.E_ST_INDEX:
                    {
                        return SecType.Index;
                    }
                case E_SEC_TYPE.E_ST_PLATE:
                    {
                        return SecType.Plate;
                    }
                case E_SEC_TYPE.E_ST_FUND:
                    {
                        return SecType.Fund;
                    }
                case E_SEC_TYPE.E_ST_FUTURES:
                    {
                        return SecType.Futures;
                    }
                // The KC type code is folded into SHA rather than given a SecType of its own.
                case E_SEC_TYPE.E_ST_KC://科创版
                    {
                        return SecType.SHA;
                    }
                default:
                    {
                        // Reached only for type codes not matched above; the market is looked up
                        // from the same code string.
                        var marketType = ComponetConvert.GetMarketType(dtSecCode);
                        switch (marketType)
                        {
                            case E_MARKET_TYPE.E_MT_SH:
                                {
                                    //SH ：60 沪A～ ， 900 沪B；
                                    string stockCode = ComponetConvert.GetStockCode(dtSecCode);//只要6位数
                                    // A null or empty stock code skips the prefix tests and breaks
                                    // out to Unknown.
                                    if (!string.IsNullOrEmpty(stockCode))
                                    {
                                        // Example: a 60xxxx code gives SHA and a 900xxx code gives
                                        // SHB. An SH code with any other prefix falls through the
                                        // break to Unknown.
                                        if (stockCode.StartsWith("60"))
                                        {
                                            return SecType.SHA;
                                        }
                                        else if (stockCode.StartsWith("900"))
                                        {
                                            return SecType.SHB;
                                        }
                                    }
                                }
                                break;
                            case E_MARKET_TYPE.E_MT_SZ:
                                {
                                    //SZ ：000 深A-主板， 300-创业板，200 深B；
                                    string stockCode = ComponetConvert.GetStockCode(dtSecCode);//只要6位数
                                    if (!string.IsNullOrEmpty(stockCode))
                                    {
                                        // The prefixes are tested in order: 000 and 300 both give
                                        // SZA, 200 gives SZB, and any other prefix breaks out to
                                        // Unknown.
                                        if (stockCode.StartsWith("000"))
                                        {
                                            return SecType.SZA;
                                        }
                                        else if (stockCode.StartsWith("300"))
                                        {
                                            //目前没有B类股票,统一为A股
                                            return SecType.SZA;
                                        }
                                        else if (stockCode.StartsWith("200"))
                                        {
                                            return SecType.SZB;
                                        }
                                    }
                                }
                                break;
                            // The remaining markets map by market alone, with no stock-code check.
                            // HK and HIS share SecType.HK, and the four US market codes share
                            // SecType.US.
                            case E_MARKET_TYPE.E_MT_TB:
                                {
                                    return SecType.TB;
                                }
                            case E_MARKET_TYPE.E_MT_HK:
                            case E_MARKET_TYPE.E_MT_HIS:
                                {
                                    return SecType.HK;
                                }
                            case E_MARKET_TYPE.E_MT_NASDAQ:
                            case E_MARKET_TYPE.E_MT_NYSE:
                            case E_MARKET_TYPE.E_MT_AMEX:
                            case E_MARKET_TYPE.E_MT_USI:
                                {
                                    return SecType.US;
                                }
                        }//switch (marketType)
                    }
                    break;
            }
            // Reached by every break above and by any market not listed, so callers must be ready
            // for Unknown.
            return SecType.Unknown;
        }
    }
}
