namespace LANBENOR.Model
{
    /// <summary>
    /// 板块行情排序 (PlateQuoteReq.ePlateQuoteSortType); the values are those of
    /// E_PLATE_QUOTE_SORT_TYPE.
    /// </summary>
    public enum EPlateQuoteReqSortType
    {
        /// <summary>
        /// 按涨幅 (降序)
        /// </summary>
        SORTFIELD_ZafVal = E_PLATE_QUOTE_SORT_TYPE.E_PQT_DECRREASE
    }
}
