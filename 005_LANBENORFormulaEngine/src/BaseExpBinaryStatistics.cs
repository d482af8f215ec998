/*
 * Base for two-argument statistics whose key is ExpName followed by the operands' GetContent in
 * parentheses, as in X(A, B); both operands must be non-null.
 */
using LANBENOR.Model;
using Core = LANBENOR.Core;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpBinaryStatistics : BaseExpBinaryBusiness
    {
        public BaseExpBinaryStatistics(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {

        }


        #region IBase members

        public override string ExpUniqueKey
        {
            get { return ExpName + "(" + Left.GetContent() + ", " + Right.GetContent() + ")"; }
        }

        #endregion
    }
}
