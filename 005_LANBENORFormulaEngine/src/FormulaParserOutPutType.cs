namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Will output flag
    /// </summary>
    public enum OutPutType
    {
        /// <summary>
        /// 画图表达式语句
        /// </summary>
        Draw,
        /// <summary>
        /// 主图输出或副图输出语句
        /// </summary>
        Force,
        /// <summary>
        /// 返回语句
        /// </summary>
        Return,
        /// <summary>
        /// 普通语句
        /// </summary>
        Normall
    }

    /// <summary>
    /// Parser final result error code
    /// </summary>
    public enum FormulaParserErrorCode
    {
        /// <summary>
        /// No error
        /// </summary>
        NoError,

        /// <summary>
        /// Token Error
        /// </summary>
        TokenError,

        /// <summary>
        /// Parse Error
        /// </summary>
        ParseError,

        /// <summary>
        /// Custom Error
        /// </summary>
        CustomError,

        /// <summary>
        /// The formula text is empty
        /// </summary>
        EmptyFormula
    }
}
