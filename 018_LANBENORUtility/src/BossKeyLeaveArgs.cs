using System;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 老板键离开（恢复窗口）
    /// </summary>
    public class BossKeyLeaveArgs : EventArgs
    {
    }
}
