namespace LANBENOR.Utility
{
    /// <summary>
    /// 证券名称规则
    /// </summary>
    public static class StockSecurityUtils
    {
        /// <summary>
        /// 风险警示股名称里的标记（"ST"、"*ST" 都含有它）
        /// </summary>
        public const string ST_PREFIX1 = "ST";
    }
}
