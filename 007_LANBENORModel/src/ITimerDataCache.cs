namespace LANBENOR.Model
{
    /// <summary>
    /// 需要定时器触发的数据缓存接口
    /// </summary>
    public interface ITimerDataCache
    {
        /// <summary>
        /// 证券代码
        /// </summary>
        string SecCode { get; }

        /// <summary>
        /// 标记，为了区分用
        /// </summary>
        string Key { get; }

        /// <summary>
        /// 定时器间隔（毫秒，大于0）
        /// </summary>
        int Interval { get; }

        /// <summary>
        /// 定时器执行
        /// </summary>
        void OnTimerTick();
    }
}
