using System;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Реализация ЛОГАРИФМ
    /// </summary>
    /// <remarks>2014/06/26</remarks>
    public class ExpLOG : BaseExpUnaryBusiness
    {
        #region Constructor
        public ExpLOG(IExpBase left, FormulaParser parser)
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
                return "LOG";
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
            // Base-10 logarithm, so 100 gives 2. Zero and negative values give negative infinity
            // and NaN.
            return Math.Log10(value);
        }
        #endregion
    }


}
