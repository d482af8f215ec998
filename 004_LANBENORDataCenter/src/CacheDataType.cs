namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Which cached data set a handler serves.
    /// </summary>
    public enum CacheDataType
    {
        /// <summary>
        /// 逐笔
        /// </summary>
        GetTickDesc,
        /// <summary>
        /// L2逐笔大单净额
        /// </summary>
        GetCapitalDDZ
    }
}
