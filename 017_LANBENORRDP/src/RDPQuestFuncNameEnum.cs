/*
 * Names the request function codes: login to heartbeat take 0 to 5 implicitly, and the rest are
 * fixed at 6 to 10.
 */
namespace LANBENOR.RDP
{
    public enum RDPQuestFuncNameEnum
    {
        login,
        flush,
        help,
        status,
        clientkey,
        heartbeat,
        // 主窗口一侧的呼叫/连接协议
        CallServer = 6,
        DisCallServer = 7,
        StartConnect = 8,
        FinishConnect = 9,
        // 远程协助窗口刷新本方协助码
        code = 10,
    }
}
