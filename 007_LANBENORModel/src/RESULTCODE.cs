namespace LANBENOR.Model
{
    /// <summary>
    /// 请求返回码
    /// </summary>
    public enum RESULTCODE
    {
        /// <summary>
        /// Zero is success; 1xx are processing failures, 2xx are auth or input errors, 3xxx are
        /// push and pull errors and 4xxx is a restriction.
        /// </summary>
        RESULT_SUCC = 0,            //!< 成功
        RESULT_EXCEPTION = 101,     //!< 异常,通常用于CGI包发生未捕获异常时返回.
        RESULT_POSITION_FAIL = 102, //!< 定位失败
        RESULT_TIME_OUT = 103,      //!< 超时
        RESULT_AUTH_FAIL = 201,     //!< 鉴权失败
        RESULT_INPUT_ERROR = 202,   //!< 输入参数不合规
        RESULT_PUSH_FAIL = 3001,    //!< 推送失败

        /// <summary>
        /// 拉取失败
        /// </summary>
        RESULT_GET_FAIL = 3002,
        RESULT_RESTRICTED = 4001,   //!< 问财受限
    }
}
