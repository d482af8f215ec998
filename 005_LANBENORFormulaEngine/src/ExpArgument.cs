/*
 * Wraps a single function-call argument as a unary expression over its left operand and adds only
 * the display name to the base behaviour.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 表达式定义，这里包括所有的定义信息
    /// </summary>
    public class ExpArgument : BaseExpUnary
    {
        public ExpArgument(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
        }

        #region IExpBase 成员

        /// <summary>
        /// 获取或设置表达式名称
        /// </summary>
        public override string ExpName
        {
            get { return "参数"; }
        }

        #endregion IExpBase 成员
    }
}
