namespace LANBENOR.Utility
{
    /// <summary>
    /// 数值与时间的显示格式
    /// </summary>
    public static class NumberFormat
    {
        /// <summary>价格：两位小数</summary>
        public const string Price = "F2";

        /// <summary>时:分</summary>
        public const string Time = "HH:mm";
    }
}
