/*
 * Rounds a value up to the nearest integer by overriding Calculate with Math.Ceiling for the value
 * the base class supplies. For example, 2.1 becomes 3 and -2.1 becomes -2.
 */
using System;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 表达式定义，这里包括所有的定义信息
    /// </summary>
    public class ExpCEIL : BaseExpUnaryBusiness
    {
        public ExpCEIL(IExpBase keyMethod, FormulaParser formulaParser)
            : base(keyMethod, formulaParser)
        {
        }

        #region IExpBase 成员

        /// <summary>
        /// 获取或设置表达式名称
        /// </summary>
        public override string ExpName
        {
            get { return "向上取整(CEILING)"; }
        }

        public override double Calculate(double value)
        {
            return Math.Ceiling(value);
        }

        #endregion IExpBase 成员
    }
}
