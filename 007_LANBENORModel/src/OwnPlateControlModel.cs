namespace LANBENOR.Model
{
    /// <summary>
    /// 自选板块消息的种类：QUOTE 改动自选股（清空、删除、增加或置顶），TYPE 切换到某个排序板块
    /// </summary>
    public enum OwnPlateControlModel
    {
        QUOTE = 0,
        TYPE = 1,
    }
}
