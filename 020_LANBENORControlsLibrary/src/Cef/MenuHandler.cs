using CefSharp;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 浏览器右键菜单处理
    /// </summary>
    public class MenuHandler : IContextMenuHandler
    {
    }
}
