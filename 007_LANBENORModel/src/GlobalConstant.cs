namespace LANBENOR.Model
{
    /// <summary>
    /// 全局常量：注册请求的来源标识（PC 客户端）
    /// </summary>
    public static class GlobalConstant
    {
        public const string ComeFrom = "PC";
    }
}
