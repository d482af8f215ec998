namespace LANBENOR.Model
{
    /// <summary>
    /// 证券交易状态, compared with the int SecQuote.eSecStatus; the values are those of E_SEC_STATUS.
    /// </summary>
    public static class E_SEC_TM_STATUS
    {
        /// <summary>
        /// 正常交易
        /// </summary>
        public const int STATUS_TRADE = (int)E_SEC_STATUS.E_SS_NORMAL;
    }
}
