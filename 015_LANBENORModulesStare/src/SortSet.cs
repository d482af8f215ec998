namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Quote sort sets (NFQuoteSortReq.iSortSet) of the stare panels beyond SEC_QUOTE_PCSORT_SET.
    /// </summary>
    public enum SortSet
    {
        /// <summary>默认自选股分组</summary>
        SortSet_DefaultGroupOptional = 200
    }
}
