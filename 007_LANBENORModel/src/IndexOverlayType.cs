namespace LANBENOR.Model
{
    /// <summary>
    /// 指标的叠加方式
    /// </summary>
    public enum IndexOverlayType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 单图叠加
        /// </summary>
        Single = 1,
        /// <summary>
        /// 多图叠加
        /// </summary>
        Mulit = 2,
        // Overlay kinds the chart code tells apart (new values).
        PreIndex = 3,
        全屏 = 4
    }
}
