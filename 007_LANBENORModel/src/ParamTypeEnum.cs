namespace LANBENOR.Model
{
    /// <summary>
    /// 参数类型枚举
    /// </summary>
    public enum ParamTypeEnum
    {
        /// <summary>
        /// 数值框
        /// </summary>
        NumericUpDown,
        /// <summary>
        /// 是否勾选
        /// </summary>
        CheckBox
    }
}
