namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 展开/收起的信息（ConcealableTabControl.Expanded 的参数）
    /// </summary>
    public class ExpandInfo
    {
        public ExpandInfo(bool type)
        {
            Type = type;
        }

        /// <summary>
        /// true 为展开，false 为收起
        /// </summary>
        public bool Type { get; }
    }
}
