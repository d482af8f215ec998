/*
 * Holds a single process name and has no behaviour.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 中转服务进程的配置：进程名（启动更新检查用）
    /// </summary>
    public class TransferTcpPortConfig
    {
        public string ProcessName { get; set; }
    }
}
