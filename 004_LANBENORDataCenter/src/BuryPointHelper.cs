using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using System.Collections.Concurrent;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Usage records: keeps, per window (uuid), the module shown and the one being opened, and posts
    /// records through DataCenterContext.PostBuryPointInfo.
    /// </summary>
    public class BuryPointHelper : Singleton<BuryPointHelper>
    {
        private class WindowModules
        {
            public string Current;
            public string Next;
        }

        private readonly ConcurrentDictionary<string, WindowModules> _windows = new ConcurrentDictionary<string, WindowModules>();

        private WindowModules Window(string uuid)
        {
            return _windows.GetOrAdd(uuid ?? string.Empty, _ => new WindowModules());
        }

        public void UpdateNextModuleId(string uuid, ModuleIdEnum moduleId)
        {
            UpdateNextModuleId(uuid, ((int)moduleId).ToString());
        }

        public void UpdateNextModuleId(string uuid, string frameId)
        {
            Window(uuid).Next = frameId;
        }

        /// <summary>
        /// The module being opened in the window becomes the one shown.
        /// </summary>
        public void UpdateCurrnetModuleId(string uuid)
        {
            var window = Window(uuid);
            window.Current = window.Next;
        }

        public void Delete(string uuid)
        {
            _windows.TryRemove(uuid ?? string.Empty, out _);
        }

        /// <summary>
        /// Posts one record already put together by the caller.
        /// </summary>
        public void SendBuryPoint(string content)
        {
            DataCenterContext.PostBuryPointInfo(content);
        }

        /// <summary>
        /// On shutdown: the windows' module tracking ends.
        /// </summary>
        public void CloseHeart()
        {
            _windows.Clear();
        }

        /// <summary>
        /// Posts one record: the fields joined by '|' in the order given, the enums as their bury-point keys.
        /// </summary>
        public void SendBuryPoint(string eventId, BuryPoint_EventType eventType, BuryPoint_ActionType actionType, string fromObject, string targetId, BuryPoint_LogType logType, BuryPoint_Color color)
        {
            DataCenterContext.PostBuryPointInfo(string.Join("|", eventId, eventType.GetBuryPointKey(), actionType.GetBuryPointKey(), fromObject, targetId, logType.GetBuryPointKey(), color.GetBuryPointKey()));
        }
    }
}
