/*
 * Returns a default indicator colour string by index, wrapping around the ten-entry table;
 * negative indexes map to the first entry. Example: index 12 gives entry 2.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 指标线按序号取默认颜色
    /// </summary>
    public static class IndexColorList
    {
        private static readonly string[] Colors =
        {
            "#FFFFFFFF", "#FF808080", "#FFFFFF00", "#FFFFFFFF", "#FFFF00FF", "#FF00FF00", "#FF00FFFF", "#FFFF8000", "#FF0080FF", "#FFFF0000"
        };

        public static string GetIndexColor(int index)
        {
            if (index < 0)
            {
                index = 0;
            }
            return Colors[index % Colors.Length];
        }
    }
}
