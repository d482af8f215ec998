using CefSharp;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 浏览器显示处理
    /// </summary>
    public class DisplayHandler : IDisplayHandler
    {
    }
}
