namespace LANBENOR.Model
{
    /// <summary>
    /// The values start at 1, so a default of 0 is neither order.
    /// </summary>
    public enum E_LHB_SORT_TYPE
    {
        /// <summary>
        /// 升序类型
        /// </summary>
        E_SORT_ASC = 1,
        /// <summary>
        /// 降序类型 
        /// </summary>
        E_SORT_DESC = 2
    }
}
