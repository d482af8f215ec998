namespace LANBENOR.Model
{
    /// <summary>
    /// 排序方向 (NFQuoteSortReq.eSortDir); the values are those of SEC_QUOTE_PCSORT_DIRECTION.
    /// </summary>
    public enum ESortDir
    {
        /// <summary>
        /// 正序 (升序)
        /// </summary>
        SORTDIR_ZhengXu = SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_ASC
    }
}
