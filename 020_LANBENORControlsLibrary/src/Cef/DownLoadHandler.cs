using CefSharp;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 浏览器下载处理
    /// </summary>
    public class DownLoadHandler : IDownloadHandler
    {
    }
}
