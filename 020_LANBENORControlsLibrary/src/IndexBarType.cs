using System;
namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 快捷条类型
    /// </summary>
    [Obsolete]
    public enum IndexBarType
    {
        MainWindow = 0, //主面板快捷条
        /// <summary>
        /// Implicitly 1, so a member added above would shift this value.
        /// </summary>
        MiniWindow,     //侧边栏快捷条
    }
}
