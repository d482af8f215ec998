/*
 * Holds a constant node whose number lives in TResults and is read and written through CalcValue.
 * Its unique key is its left node's key, so constants built on nodes with the same key share a
 * key. SetResults runs the base copy first. When both nodes expose CalcValue, it also copies the
 * number from source to target.
 */
using LANBENOR.Model;


namespace LANBENOR.FormulaEngine
{
    public class ExpConst : BaseExpUnary, IExpUnaryBase, ICalcValue
    {
        #region Constructors

        public ExpConst(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
            ExpType = EnumExpType.Constant;
        }

        #endregion Constructors

        #region Properties

        public override string ExpUniqueKey => GetContent();

        public override string ExpName => "Const";

        #endregion Properties

        #region Methods

        public override string GetContent()
        {
            return Left.ExpUniqueKey;
        }

        public virtual double CalcValue
        {
            get
            {
                return TResults;
            }
            set
            {
                TResults = value;
            }
        }

        public override void SetResults(IExpBase targetExp, IExpBase sourceExp)
        {
            base.SetResults(targetExp, sourceExp);

            if (sourceExp is ICalcValue calcvalue)
            {
                if (targetExp is ICalcValue targetcalcvalue)
                {
                    targetcalcvalue.CalcValue = calcvalue.CalcValue;
                }
            }
        }

        #endregion Methods
    }
}
