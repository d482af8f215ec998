namespace LANBENOR.Model
{
    /// <summary>
    /// 排序字段 (NFQuoteSortReq.eSortField); the values are those of SEC_QUOTE_PCSORT_FIELD.
    /// </summary>
    public enum ESortField
    {
        /// <summary>
        /// 涨幅
        /// </summary>
        ESORTFIELD_OFFER_RISE_RATE = SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHG
    }
}
