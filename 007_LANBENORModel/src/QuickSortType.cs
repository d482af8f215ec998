/*
 * The values are explicit, so 0, 1 and 2 stay fixed if members are reordered.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 自选股的快捷操作：清空、删除，其余为增加或置顶（按同名排序字段排）
    /// </summary>
    public enum QuickSortType
    {
        Empty = 0,
        Remove = 1,
        Add = 2,
    }
}
