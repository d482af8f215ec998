/*
 * Keeps a mutable static default font family name for chart text.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 通用配置
    /// </summary>
    public static class GeneralConfig
    {
        public static string defaultFont = "Microsoft YaHei";
    }
}
