using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Whether a quote at nowTime updates the last bar (same period) or opens a new one, for the
    /// day and longer loaders.
    /// </summary>
    internal static class KLineCycle
    {
        public static KlineUpdataType Check(DateTime lastTime, DateTime nowTime, Func<DateTime, int> period)
        {
            if (nowTime < lastTime) return KlineUpdataType.None;
            return period(lastTime) == period(nowTime) ? KlineUpdataType.UpdateLast : KlineUpdataType.AddNew;
        }

        /// <summary>
        /// Maps the week and month rules of UpdateTypeHandler onto the bar update.
        /// </summary>
        public static KlineUpdataType FromCycle(KlineUpdataType cycle)
        {
            switch (cycle)
            {
                case KlineUpdataType.NoNeedUpdate:
                    return KlineUpdataType.UpdateLast;
                case KlineUpdataType.CurCycle:
                    return KlineUpdataType.AddNew;
                default:
                    return KlineUpdataType.None;
            }
        }
    }
}
