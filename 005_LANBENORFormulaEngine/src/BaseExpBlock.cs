/*
 * Base for single-operand expressions that yield one number. TResults holds that number and is
 * exposed as CalcValue, the expression is typed CalcValue from construction, and HandleData
 * returns 0 unless overridden.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpBlock : BaseExp<double>, IExpHandleData<double>, ICalcValue
    {
        public BaseExpBlock(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
            ExpType = EnumExpType.CalcValue;
        }

        #region IBusiness members

        public double CalcValue
        {
            get { return TResults; }
            set { TResults = value; }
        }

        #endregion

        public virtual double HandleData(List<StockItem> sources)
        {
            return 0;
        }
    }
}
