/*
 * Watchdog loop for the remote-assistance relay. It counts silent seconds and closes the relay
 * through CloseTool once the count goes past LostNetTime.
 */
using System.Threading;
using LANBENOR.Utility;

namespace LANBENOR.RDP
{
    public partial class RemoteHelper
    {
        /// <summary>
        /// 断网检测：每秒计数一次，收到数据包时计数清零；连续 LostNetTime 秒没有数据即视为断网，关闭中转。
        /// </summary>
        private void CheckNetWork()
        {
            var token = checkNetCancel.Token;
            // WaitOne returns true as soon as checkNetCancel is cancelled, which ends the loop
            // without closing anything. A timeout after one second returns false and counts one
            // tick.
            while (!token.WaitHandle.WaitOne(1000))
            {
                bool lost;
                lock (lockObj)
                {
                    netLostCout++;
                    // The counter is incremented and compared under lockObj. Example: with
                    // LostNetTime 10, the relay closes on the eleventh tick with no reset.
                    lost = netLostCout > LostNetTime;
                }
                if (lost)
                {
                    LoggerHelper.DefaultLogger.Warn($"RemoteHelper {LostNetTime}秒未收到数据，断开中转");
                    CloseTool();
                    return;
                }
            }
        }
    }
}
