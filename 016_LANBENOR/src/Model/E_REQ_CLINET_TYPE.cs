namespace LANBENOR.Model
{
    /// <summary>
    /// 客户端类型。
    /// </summary>
    public enum E_REQ_CLINET_TYPE
    {
        /// <summary>
        /// Only this member has an explicit value. The rest count up from it: ORDER = 1, LOG = 2,
        /// CASH = 3, POS = 4, RESULT = 5. Inserting a member shifts every later number.
        /// </summary>
        E_RC_INDICATE = 0,

        /// <summary>
        /// 委托推送客户端。
        /// </summary>
        E_RC_ORDER,

        /// <summary>
        /// 日志推送客户端。
        /// </summary>
        E_RC_LOG,

        /// <summary>
        /// 资金推送客户端。
        /// </summary>
        E_RC_CASH,

        /// <summary>
        /// 持仓推送客户端。
        /// </summary>
        E_RC_POS,

        /// <summary>
        /// 回测结果触发推送客户端。
        /// </summary>
        E_RC_RESULT,
        
    }
}
