namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 资讯列表的刷新方式：首次载入/最新（替换整表）、加载更多（追加到末尾）、自动刷新（新条目插到顶部）
    /// </summary>
    public enum NewsUpdateType
    {
        Init = 0,
        LoadMore = 1,
        AutoRefresh = 2,
        LastestNew = 3,
    }
}
