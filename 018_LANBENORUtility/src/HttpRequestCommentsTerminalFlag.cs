namespace LANBENOR.Utility
{
    /// <summary>
    /// 请求头中的终端标识
    /// </summary>
    public enum HttpRequestCommentsTerminalFlag
    {
        Base = 0,
    }
}
