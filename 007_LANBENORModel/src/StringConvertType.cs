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
    }
}
