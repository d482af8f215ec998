namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 画线工具的常量
    /// </summary>
    public static class Define
    {
        /// <summary>
        /// 图形 Id 各段之间的分隔符
        /// </summary>
        public const string _Split = "|";

        /// <summary>
        /// 保存画线颜色的记录 Id
        /// </summary>
        public const string _DrawLineColor = "DrawLineColor";
    }
}
