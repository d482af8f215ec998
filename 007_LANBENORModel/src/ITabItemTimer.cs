namespace LANBENOR.Model
{
    /// <summary>
    /// Tab pages that poll data; the host stops the timer when the tab is hidden and starts it
    /// again when shown.
    /// </summary>
    public interface ITabItemTimer
    {
        /// <summary>
        /// 停止定时器
        /// </summary>
        void StopTimer();

        /// <summary>
        /// 启动定时器
        /// </summary>
        void StartTimer();
    }
}
