namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 交互常量.
    /// </summary>
    public sealed class InteractiveConst
    {
        #region Const Field

        /// <summary>
        /// 靶区内的节点索引.
        /// </summary>
        public const int nodeIndexInTarget = -1;

        /// <summary>
        /// 靶区外的节点索引.
        /// </summary>
        public const int nodeIndexOutofTarget = -2;
        #endregion Const Field
    }
}
