/*
 * Fixes the result type of two-operand business expressions to a list of StockItem and maps
 * Results onto the base TResults storage. Each function implements HandleData to turn the source
 * bars into its output series.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Base of the two-operand functions whose result is a series, such as MA(X,N) and REF(X,N).
    /// </summary>
    public abstract class BaseExpBinaryBusiness : BaseExpBinaryBase<List<StockItem>>, IExpBinaryBusiness, IBusiness
    {
        public BaseExpBinaryBusiness(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser)
        {
        }

        public abstract List<StockItem> HandleData(List<StockItem> sources);

        #region Using For Business Specific

        public override List<StockItem> Results
        {
            get { return TResults; }

            set { TResults = value; }
        }

        /// <summary>
        /// Keyword is only stored here, and nothing in this class reads it.
        /// </summary>
        private EnumExtraDataKeyword _keyword;

        public EnumExtraDataKeyword Keyword
        {
            get { return _keyword; }
            set { _keyword = value; }
        }

        #endregion
    }
}
