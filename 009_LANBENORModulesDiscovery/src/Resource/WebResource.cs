/*
 * Address parts of the local web pages.
 */
namespace LANBENOR.Modules.Discovery.Resource
{
    /// <summary>
    /// 本地网页（CEF）地址
    /// </summary>
    public static class WebResource
    {
        public const string FileProtocol = "file://";

        /// <summary>龙虎榜营业部追踪页，相对程序根目录</summary>
        public const string DragonTigerTrackFilePath = "/help/our-star-html/dragontiger/track.html";
    }
}
