/*
 * String constants for the dragon-tiger tracking web page: script calls sent to the page, the
 * prefix and suffix that wrap mind-map JSON, default values for the root node, and search/replace
 * pairs that adapt serialized text and tooltip lines.
 */
namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 龙虎榜追踪页面（CEF）的脚本片段与脑图常量
    /// </summary>
    public static class JsContent
    {
        /// <summary>ExecuteJavaScriptAsync 的脚本来源地址</summary>
        public const string ftResetScriptUrl = "about:blank";

        /// <summary>
        /// Complete script statements, ready to run as they are.
        /// </summary>
        public const string RefreshWebPar = "refreshWeb();";

        public const string RefreshIdleDisplay = "refreshIdle();";

        /// <summary>脑图数据前缀，后接 JSON，以 LoadTrackChromeToSell 收尾</summary>
        public const string LoadTrackChromeToBuy = "loadTrack(";

        /// <summary>
        /// Opens a call the same way the loadTrack prefix does; the caller appends the arguments
        /// and the closing text.
        /// </summary>
        public const string UpDataBallDisplay = "updateBall(";

        public const string LoadTrackChromeToSell = ");";

        public const string MindRootId = "root";

        public const string MindRootTopic = "游资";

        public const string MindRootColor = "#FFFF4500";

        public const string MindDirectionLeft = "left";

        public const string MindDirectionRight = "right";

        /// <summary>MMind 的属性名换成 jsMind 的样式名</summary>
        public const string MindJsonSource1 = "\"backgroundcolor\"";

        public const string MindJsonTarget1 = "\"background-color\"";

        /// <summary>节点文字里的换行换成页面换行</summary>
        public const string MindJsonSource2 = "\\r\\n";

        public const string MindJsonTarget2 = "<br/>";

        public const string TipHeaderType = "0";

        public const string TipHeader = "营业部";

        public const string TipNamePrefix = "名称：";

        public const string TipNetBuyPrefix = "净买入：";

        public const string TipNetSellPrefix = "净卖出：";

        public const string TipPositiveSign = "+";

        public const string TipLineEnd = "";
    }
}
