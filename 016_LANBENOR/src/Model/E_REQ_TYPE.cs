namespace LANBENOR.Model
{
    /// <summary>
    /// 请求数据库修改类型。
    /// </summary>
    public enum E_REQ_TYPE
    {
        /// <summary>
        /// 未知。
        /// </summary>
        E_UNKNOWN = 0,

        /// <summary>
        /// 查询。
        /// </summary>
        E_QRY,

        /// <summary>
        /// 插入。
        /// </summary>
        E_INSERT,

        /// <summary>
        /// 查询。
        /// </summary>
        E_QRY_HOLIDAY,

        /// <summary>
        /// 插入。
        /// </summary>
        E_INSERT_HOLIDAY,

        /// <summary>
        /// 查询日期向前一定数量的回测结果。
        /// </summary>
        E_QRY_HISBACKRESULT,

        /// <summary>
        /// 删除日期向前一定数量的回测结果。
        /// </summary>
        E_DEL_HISBACKRESULT,

        /// <summary>
        /// 插入回测结果。
        /// </summary>
        E_INSERT_HISBACKRESULT,
    }
}
