/*
 * Tries to initialise the data center connection during start-up, and if that fails it only
 * records a start-up log entry instead of stopping.
 */
using LANBENOR.DataCenter;

namespace LANBENOR.App
{
    /// <summary>
    /// Application启动处理器：数据泵
    /// </summary>
    public partial class AppStartHandler
    {
        /// <summary>
        /// 启动数据泵：行情与推送靠数据中心的连接，预加载时未连上的在这里再连一次
        /// </summary>
        private void Pump()
        {
            if (!DataCenterContext.Init())
            {
                AppStartLogs.Add("数据中心连接未就绪");
            }
        }
    }
}
