namespace LANBENOR.Model
{
    /// <summary>
    /// 输出域的PBOPENDOMAINRSP 包的类型枚举
    /// </summary>
    public enum OPENDOMAINRSP_TYPE
    {
        /// <summary>
        /// Tells whether an output-domain packet is for display, a terminal request or a terminal
        /// reply.
        /// </summary>
        DISPLAY = 0,       //!< 展示给用户的类型
        TERMINAL_REQ = 1,  //!< 终端请求包
        TERMINAL_RSP = 2   //!< 终端判断响应包
    }
}
