namespace LANBENOR.Model
{
    /// <summary>
    /// 私募报价员进度-具体状态码
    /// </summary>
    public enum E_PRIV_PACE_CODE
    {
        /// <summary>
        /// Codes 1 to 5 follow the order of progress, and 6 marks failure.
        /// </summary>
        PRIV_PC_UNKOWN = 0,	// 无意义
        PRIV_PC_OFFER = 1,	// 报价员接收
        PRIV_PC_NEGOTIATED = 2,	// 报价员已报价
        PRIV_PC_CHECK = 3,	// 平台审核中
        PRIV_PC_PASS = 4,	// 平台审核通过
        PRIV_PC_DONE = 5,	// 意向书已发
        PRIV_PC_FAIL = 6,	// 约谈失败
    }
}
