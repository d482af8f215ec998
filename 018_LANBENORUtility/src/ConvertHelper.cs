namespace LANBENOR.Utility
{
    /// <summary>
    /// 数值文本转换用的常量
    /// </summary>
    public static class ConvertHelper
    {
        /// <summary>
        /// 科学计数法文本里的指数标记（如 3.5E+09）
        /// </summary>
        public const string Exponential = "E+";
    }
}
