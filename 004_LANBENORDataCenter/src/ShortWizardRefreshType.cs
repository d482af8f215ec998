namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Why a short-wizard list reloaded. The numbers differ from MsgCenterRefreshType, because
    /// QuoteInit takes the value 1.
    /// </summary>
    public enum ShortWizardRefreshType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 行情初始化返回
        /// </summary>
        QuoteInit = 1,
        /// <summary>
        /// 刷新数据
        /// </summary>
        Refresh = 2,
        /// <summary>
        /// 推送刷新
        /// </summary>
        Pushed = 3,
        /// <summary>
        /// 重连刷新
        /// </summary>
        Reconnected = 4,
        Initialize = QuoteInit,
        PushData = Pushed,
        OnlyNext = 5,
        RealtimeRefresh = 6,
        TimeRefresh = 7,
        UpdateSetting = 8
    }
}
