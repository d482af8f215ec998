namespace LANBENOR.Model
{
    /// <summary>
    /// 加载状态枚举
    /// </summary>
    public enum LoadStatusEnum
    {
        /// <summary>
        /// 未开始
        /// </summary>
        NotStart,
        /// <summary>
        /// 加载中
        /// </summary>
        Loading,
        /// <summary>
        /// 已加载
        /// </summary>
        Loaded,
        /// <summary>
        /// 加载失败
        /// </summary>
        LoadFailed,
        /// <summary>
        /// 部分加载
        /// </summary>
        LoadedPart,
        /// <summary>
        /// 没有数据了
        /// </summary>
        LoadedNoData,
        // Other spellings (same values).
        Completed = Loaded,
        Success = Loaded,
        Waitting = LoadedPart,
        Failed = LoadFailed,
        UnCompleted = NotStart,
        Unload = NotStart,
        // Spellings the quant module uses.
        None = NotStart,
        wait = NotStart,
        Dirty = LoadedPart,
        error = LoadFailed,
        SUCCESS = Loaded,
        NOTRADE = LoadedNoData,
        // 021 (stock page) spellings.
        Complete = Loaded,
        // 015 (stare) spellings.
        FINISH = Loaded,
        LoadFinished = Loaded,
        Downloaded = Loaded,
        FAILED = LoadFailed,
        SYSTEMTIME_INVALID = 100,
        StopDownload = 101,
        UpdateByTimer = 102,
        // 009 spellings: NoData is LoadedNoData; DisConnect is new.
        NoData = LoadedNoData,
        DisConnect = 103,
    }
}
