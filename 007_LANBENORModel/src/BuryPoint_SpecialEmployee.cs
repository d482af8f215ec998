namespace LANBENOR.Model
{
    /// <summary>
    /// 埋点特殊行为：BlockEvent 为关闭/拦截窗口
    /// </summary>
    public enum BuryPoint_SpecialEmployee
    {
        BlockEvent = 0
    }
}
