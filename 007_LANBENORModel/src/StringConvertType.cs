namespace LANBENOR.Model
{
    /// <summary>
    /// How a value is turned into display text; Null leaves it as it is.
    /// </summary>
    public enum StringConvertType
    {
        /// <summary>
        /// 原样输出
        /// </summary>
        Null,

        /// <summary>
        /// 中文单位的数字
        /// </summary>
        ChineseUnitNumber,

        /// <summary>
        /// 百分数
        /// </summary>
        Percent,

        /// <summary>
        /// 自定义处理
        /// </summary>
        Custom,

        // Spellings of other versions (021 F10 strategies and charts): aliases keep the values above.
        Normal = Null,
        Digits = ChineseUnitNumber,
        Unite_Chinese = ChineseUnitNumber,
        Percents = Percent,
        Percentage = Percent,
        Percent_Format = Percent,

        /// <summary>
        /// 按 Format 格式化数字
        /// </summary>
        Format = 4,
        DecimalPoints = Format,
        Number = Format,
        Other_Time = Format,

        /// <summary>
        /// 文本
        /// </summary>
        Text = 5,
        Unite_Time = 6,
        BillionAmount = 7,
    }
}
