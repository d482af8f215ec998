namespace LANBENOR.Model
{
    /// <summary>
    /// Zero means no comparison, so an unset operator compares nothing. Values 1 to 3 are greater
    /// than, equal to and less than.
    /// </summary>
    public enum E_MULTI_CONDITION_OP
    {
        /// <summary>
        /// 没有比值关系
        /// </summary>
        E_MULTI_CONDITION_OP_NULL = 0,

        /// <summary>
        /// 大于
        /// </summary>
        E_MULTI_CONDITION_OP_GT = 1,

        /// <summary>
        /// 等于
        /// </summary>
        E_MULTI_CONDITION_OP_EQ = 2,

        ///<summary>
        /// 小于
        /// </summary>
        E_MULTI_CONDITION_OP_LT = 3
    }
}
