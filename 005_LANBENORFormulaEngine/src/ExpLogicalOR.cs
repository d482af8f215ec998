using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Реализация or 运算
    /// </summary>
    /// <remarks>2014/06/25</remarks>
    public class ExpLogicalOR : NewBaseExpBinaryLogical
    {
        public ExpLogicalOR(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
            this.Symbol = "OR";
        }
        /// <summary>
        /// Логическое list
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns></returns>
        /// <remarks>2014/06/25</remarks>
        public override bool? Logical(bool? left, bool? right)
        {
            // A null on either side gives null, even for true OR null.
            if (left.HasValue && right.HasValue)
            {
                return left.Value || right.Value;
            }
            return null;
        }
    }
}
