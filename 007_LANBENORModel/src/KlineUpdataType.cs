namespace LANBENOR.Model
{
    /// <summary>
    /// K线更新枚举
    /// </summary>
    public enum KlineUpdataType
    {
        /// <summary>
        /// 不需要
        /// </summary>
        Null,
        /// <summary>
        /// 更新
        /// </summary>
        Update,
        /// <summary>
        /// 添加
        /// </summary>
        Add,
        /// <summary>
        /// 重新加载
        /// </summary>
        ReLoad,
        /// <summary>
        /// 刷新图表
        /// </summary>
        RefreshChart,
        /// <summary>
        /// 行情接口初始化了
        /// </summary>
        QuoteInitialized,
        // Other spellings (same values).
        None = Null,
        UpdateLast = Update,
        Updata = Update,
        AddNew = Add,
        New = Add,
        Refresh = RefreshChart,
        Reset = ReLoad,
        // Results of the week and month cycle checks.
        NoNeedUpdate = 6,
        CurCycle = 7,
        PreCycle = 8,
        // 021 (stock page) spellings.
        AddLatest = Add,
        RepalceLatest = Update,
        RepalceHistory = ReLoad,
        // 015 (stare) spellings.
        ADD = Add,
        KLINE_ADDNEW = Add,
        KLINE_UPDATE = Update,
        REPLACE = Update,
        ALL = ReLoad,
        KLINE_FULLRELOAD_FROMLOCAL = ReLoad,
        DataUpdata = Update,
        DateUpdata = Add,
        Includeds = Add,
        ReqKLine = Update,
        OrderByQuoteTimelineChange = RefreshChart,
        TimeOut = 9,
    }
}
