/*
 * Returns the larger of two operand values through Math.Max in Calculate, and reports its name as
 * MAX.
 */
using System;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpMAX : BaseExpBinaryFunction
    {
        #region Constructor
        public ExpMAX(IExpBase left, IExpBase right, FormulaParser formulaParser)
            : base(left, right, formulaParser)
        {
        }
        #endregion

        #region Properites and Fields
        /// <summary>
        /// Получает имя выражения
        /// </summary>
        /// <remarks>2013/11/5</remarks>
        public override string ExpName
        {
            get
            {
                return "MAX";
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Вычисляет left.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns></returns>
        /// <remarks>2013/11/5</remarks>
        public override double Calculate(double left, double right)
        {
            // Math.Max returns NaN when either argument is NaN, so a NaN on either side carries
            // into the result. For equal inputs, either one is returned.
            return Math.Max(left, right);
        }
        #endregion
    }


}
