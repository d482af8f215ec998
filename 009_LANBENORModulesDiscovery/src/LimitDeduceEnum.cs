namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 涨停推演记录类型：取自推送记录首条关联信息的 TagInfo（整数值原样转换）
    /// </summary>
    public enum LimitDeduceEnum
    {
    }
}
