namespace LANBENOR.Model
{
    /// <summary>
    /// K线属性状态
    /// </summary>
    public enum KLPropertyStatusEnum
    {
        /// <summary>
        /// -
        /// </summary>
        Default,
        /// <summary>
        /// 修改
        /// </summary>
        Updated,
        /// <summary>
        /// 增加
        /// </summary>
        Added,
        /// <summary>
        /// 删除
        /// </summary>
        Deleted,
        Normal = Default,
        Modify = Updated,
        Add = Added,
        Delete = Deleted
    }
}
