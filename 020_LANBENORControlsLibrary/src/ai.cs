/*
 * Returns the key as its decimal text, so key 42 gives "42".
 */
namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 隐藏字符串的取值入口（ai.ajy）：不带字符串表，返回键本身的文字
    /// </summary>
    internal static class ai
    {
        internal static string ajy(int key)
        {
            return key.ToString();
        }
    }
}
