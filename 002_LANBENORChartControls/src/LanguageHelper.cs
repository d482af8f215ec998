/*
 * Returns the key itself as the display text, so callers always get back what they pass in.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 界面文字的取词入口：这里不带语言表，返回键本身
    /// </summary>
    public static class LanguageHelper
    {
        public static string GetText(string key)
        {
            return key;
        }
    }
}
