using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// multiply 运算
    /// </summary>
    /// <remarks>2014/06/26</remarks>
    public class ExpMultiply : BaseExpBinaryOperation
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpMultiply"/> class.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <param name="parser">The parser.</param>
        /// <remarks>2014/06/26</remarks>
        public ExpMultiply(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser)
        {
            // Marks this node as multiplication for the shared binary-operation base.
            this.Operation = EnumExpOperation.Multiply;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Вычисляет left.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// Calculated value.
        /// </returns>
        /// <remarks>2014/06/26</remarks>
        public override double Calculate(double left, double right)
        {
            // Plain double product; overflow gives infinity rather than throwing.
            return left * right;
        }
        #endregion
    }
}
