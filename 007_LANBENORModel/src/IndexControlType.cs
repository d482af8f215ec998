namespace LANBENOR.Model
{
    /// <summary>
    /// 对于指标的控制方式
    /// </summary>
    public enum IndexControlType
    {
        /// <summary>
        /// 默认
        /// </summary>
        None = 0,
        /// <summary>
        /// 增
        /// </summary>
        Add = 1,
        /// <summary>
        /// 改
        /// </summary>
        Update = 2,
        /// <summary>
        /// 删
        /// </summary>
        Delete = 3,
        /// <summary>
        /// 打开编辑框
        /// </summary>
        Open = 4,
        Edit = Update,
        Remove = Delete,
        Selected = 5,
        LayoutChanged = 6,
        LayoutIndexInitialized = 7

    }
}
