namespace LANBENOR.Model
{
    /// <summary>
    /// 请求类型
    /// </summary>
    public enum REQTYPE
    {
        /// <summary>
        /// Tells whether a request is unicast, broadcast or has no result set.
        /// </summary>
        SINGLEBYTE = 0,                  //!< 单播请求
        MULTIBYTE = 1,                   //!< 广播请求
        NORMALREQ = 2                   //!< 无结果集请求
    }
}
