/*
 * Supplies the FLOOR formula function, whose per-value calculation rounds each number down to a
 * whole number.
 */
using System;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// FLOOR 向下取整函数
    /// 舍去法取数
    /// 函数说明：
    /// 可以向下取整， 小数点后一位为3则取1
    /// 返回值：
    /// 与指定数据长度、数据类型一致
    /// </summary>
    public class ExpFLOOR : BaseExpUnaryBusiness
    {
        public ExpFLOOR(IExpBase left, FormulaParser parser)
            : base(left, parser)
        { }

        public override string ExpName
        {
            get
            {
                return "FLOOR";
            }
        }

        /// <summary>
        /// Math.Floor rounds toward negative infinity, so 2.3 gives 2 but -2.3 gives -3.
        /// </summary>
        public override double Calculate(double value)
        {
            return Math.Floor(value);
        }
    }
}
