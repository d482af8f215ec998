/*
 * Base for two-argument functions whose unique key wraps the operation content in the function
 * name, so ExpName X with operands A and B and a non-arithmetic operation gives "X(A, B)".
 */
using LANBENOR.Model;
using Core = LANBENOR.Core;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpBinaryFunction : BaseExpBinaryOperation
    {

        public BaseExpBinaryFunction(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
            
        }

        
        #region IBase members

        public override string ExpUniqueKey
        {
            get {return ExpName + "(" + this.GetContent() + ")"; }
        }

        #endregion
    }
}
