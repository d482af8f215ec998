/*
 * Turns an integer key into its decimal text, so ze(42) returns "42".
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 隐藏字符串的取值入口：不带字符串表，返回键本身的文字
    /// </summary>
    internal static class de
    {
        internal static string ze(int key)
        {
            return key.ToString();
        }
    }
}
