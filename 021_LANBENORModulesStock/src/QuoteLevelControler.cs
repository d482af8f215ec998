/*
 * Decides whether the quote header is shown for a security. Fund and bond codes are hidden only at
 * the Level1 quote level; every other type, and every other level, stays visible.
 */
using LANBENOR.DataCenter;
using LANBENOR.Model;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 行情等级控制
    /// </summary>
    public static class QuoteLevelControler
    {
        public static bool QuoteHeadIsVisible(string secCode)
        {
            bool visible = true;
            var secType = ComponetConvert.GetSecType(secCode);
            if (Core.CoreContext.QuoteLevel == Core.QuoteLevel.Level1)
            {
                if (secType == E_SEC_TYPE.Fund || secType == E_SEC_TYPE.Bond)
                    visible = false;
            }
            return visible;
        }
    }
}
