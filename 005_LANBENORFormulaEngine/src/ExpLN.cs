using System;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 实现LN
    /// </summary>
    /// <remarks>2014/06/26</remarks>
    public class ExpLN : BaseExpUnaryBusiness
    {
        #region Constructor
        public ExpLN(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {

        }
        #endregion

        #region Properites and Fields
        /// <summary>
        /// Получает имя выражения
        /// </summary>
        /// <remarks>2014/06/26</remarks>
        public override string ExpName
        {
            get
            {
                return "LN";
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Вычисляет value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        /// <remarks>2014/06/26</remarks>
        public override double Calculate(double value)
        {
            // Natural logarithm. Zero gives negative infinity and a negative value gives NaN.
            return Math.Log(value);
        }
        #endregion
    }
}
