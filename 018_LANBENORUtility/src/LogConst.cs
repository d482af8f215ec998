namespace LANBENOR.Utility
{
    /// <summary>
    /// 日志文字前缀
    /// </summary>
    public static class LogConst
    {
        public const string PreDebug = "[Debug]";
        public const string ParamError = "参数错误";
    }
}
