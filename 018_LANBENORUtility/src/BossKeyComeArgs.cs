using System;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 老板键来了（隐藏窗口）
    /// </summary>
    public class BossKeyComeArgs : EventArgs
    {
    }
}
