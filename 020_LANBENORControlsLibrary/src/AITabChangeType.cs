namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 标签页变更的类型
    /// </summary>
    public enum AITabChangeType
    {
    }
}
