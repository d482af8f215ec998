namespace LANBENOR.Model
{
    /// <summary>
    /// 排序集合 (NFQuoteSortReq.iSortSet); the values are those of SEC_QUOTE_PCSORT_SET.
    /// </summary>
    public enum HqMarketType
    {
        /// <summary>
        /// 沪深A股
        /// </summary>
        HMARKET_AG = SEC_QUOTE_PCSORT_SET.E_SQPCS_HSASHARE,
        /// <summary>
        /// 沪市A股
        /// </summary>
        HMARKET_SHA = SEC_QUOTE_PCSORT_SET.E_SQPCS_SHASHARE,
        /// <summary>
        /// 深市A股
        /// </summary>
        HMARKET_SZA = SEC_QUOTE_PCSORT_SET.E_SQPCS_SZASHARE
    }
}
