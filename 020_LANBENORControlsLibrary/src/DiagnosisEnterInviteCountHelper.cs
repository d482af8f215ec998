/*
 * Counts entries into diagnosis per source in a process-wide, thread-safe dictionary. Each counted
 * entry is also reported through the bury-point helper. The counts live only in memory and nothing
 * here ever resets them.
 */
using System.Collections.Concurrent;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 进入个股诊断的入口统计：按来源计数，每次进入发一条埋点（事件 "diagnosis.enter"，来源为 fromObject）
    /// </summary>
    public static class DiagnosisEnterInviteCountHelper
    {
        private const string EventId = "diagnosis.enter";

        private static readonly ConcurrentDictionary<string, int> Counts = new ConcurrentDictionary<string, int>();

        /// <summary>
        /// 记下一次从 sourceType 进入诊断；来源为空时不计
        /// </summary>
        public static void EnterInviteCount(string sourceType)
        {
            if (string.IsNullOrEmpty(sourceType))
                return;
            // A new source is stored as 1, and an existing one is incremented. Under contention
            // the update delegate may run more than once, but each call still adds exactly one.
            Counts.AddOrUpdate(sourceType, 1, (key, count) => count + 1);
            Singleton<BuryPointHelper>.Instance.SendBuryPoint(EventId, BuryPoint_EventType.ClickToJump, BuryPoint_ActionType.打开, sourceType, string.Empty,
                BuryPoint_LogType.Client, BuryPoint_Color.Black);
        }

        /// <summary>
        /// 从某来源进入诊断的次数
        /// </summary>
        public static int GetCount(string sourceType)
        {
            int count;
            // TryGetValue throws on a null key, so null is checked first and returns 0, the same
            // as an unknown source.
            return sourceType != null && Counts.TryGetValue(sourceType, out count) ? count : 0;
        }
    }
}
