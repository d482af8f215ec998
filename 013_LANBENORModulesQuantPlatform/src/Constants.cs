namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// 量化模块用到的常量
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// 上证指数（回测基准）
        /// </summary>
        public const string SZ_INDEX_CODE = "0105000001";

        /// <summary>
        /// 金额显示格式
        /// </summary>
        public const string MONEY_NUM_FORMAT_DISPLAY = "{0:N2}";
    }
}
