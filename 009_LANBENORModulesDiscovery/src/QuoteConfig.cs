using LANBENOR.Model;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 发现模块的行情设置
    /// </summary>
    public static class QuoteConfig
    {
        /// <summary>
        /// 特定用途的证券
        /// </summary>
        public static class SpecialQuote
        {
            /// <summary>两融走势默认显示的证券：上证指数</summary>
            public const string TrendQuote = QuoteConst.SZZSCode;
        }
    }
}
