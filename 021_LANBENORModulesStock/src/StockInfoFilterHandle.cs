/*
 * Adds a string extension that tells whether a security code starts with one of three prefixes.
 */
using LANBENOR.Model.ComponetModel;
using System;

namespace LANBENOR.Modules.Stock
{
    public static class StockInfoFilterHandle
    {
        /// <summary>
        /// 过滤代码
        /// </summary>
        /// <param name="secCode"></param>
        /// <returns></returns>
        public static bool Filter(this string secCode)
        {
            // Null, empty and codes of four characters or fewer return false, so "0001" alone
            // fails while "000123" passes.
            if (!string.IsNullOrEmpty(secCode))
            {
                if(secCode.Length > 4)
                {
                    if (secCode.StartsWith("0001") || secCode.StartsWith("0101") || secCode.StartsWith("0107"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
