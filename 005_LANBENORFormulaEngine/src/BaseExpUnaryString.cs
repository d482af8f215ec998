/*
 * Base for single-argument nodes whose typed result is a string; its HandleData computes nothing
 * and returns 0.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpUnaryString : BaseExpUnaryBase<string>, IExpUnary, IExpHandleData<double>
    {
        #region Public Constructors

        public BaseExpUnaryString(IExpBase left, FormulaParser parser) : base(left, parser)
        {
        }

        #endregion

        public double HandleData(List<StockItem> sources)
        {
            return 0;
        }
    }
}
