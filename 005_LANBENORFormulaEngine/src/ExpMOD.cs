using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Реализация MOD.
    /// </summary>
    /// <remarks>2014/06/26</remarks>
    public class ExpMOD : BaseExpBinaryFunction
    {
        #region Constructor
        public ExpMOD(IExpBase left, IExpBase right, FormulaParser formulaParser)
            : base(left, right, formulaParser)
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
                return "MOD";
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
        /// <remarks>2014/06/26</remarks>
        public override double Calculate(double left, double right)
        {
            // Floating-point remainder with the sign of the left operand, so -7 % 3 gives -1. A
            // right operand of 0 gives NaN.
            return left % right;
        }
        #endregion
    }


}
