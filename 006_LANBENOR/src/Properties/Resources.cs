/*
 * String properties whose values are their own identifiers through nameof, so InfoTitle yields
 * "InfoTitle". Renaming a property changes the text every caller receives.
 */
namespace LANBENOR.App.Properties
{
    /// <summary>
    /// 字符串资源（Resources.resx 不在源码中：返回资源名本身）
    /// </summary>
    internal static class Resources
    {
        internal static string InfoTitle => nameof(InfoTitle);
        internal static string InitCefLoginTip => nameof(InitCefLoginTip);
        internal static string MessageLigtDialogTitle => nameof(MessageLigtDialogTitle);
        internal static string NoLoginPrompt => nameof(NoLoginPrompt);
        internal static string ReadyCefFailed => nameof(ReadyCefFailed);
        internal static string thiredLoginPlaceholder => nameof(thiredLoginPlaceholder);
        internal static string thiredLoginView => nameof(thiredLoginView);
    }
}
