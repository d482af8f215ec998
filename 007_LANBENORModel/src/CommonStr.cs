namespace LANBENOR.Model
{
    /// <summary>
    /// 通用显示文字
    /// </summary>
    public static class CommonStr
    {
        /// <summary>无数据时的占位文字（与行情行的 StrName.NoData 相同）</summary>
        public const string NoData = "--";
    }
}
