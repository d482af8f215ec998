/*
 * Specialises the three-argument base for functions whose result is a series. Results becomes a
 * view of TResults, so computed and cached series are one list.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpTernary : BaseExpTernaryBase<List<StockItem>>, IExpTernary
    {
        #region Public Constructors

        public BaseExpTernary(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser) : base(left, center, right, parser)
        {
            Center = center;
            Right = right;
        }

        #endregion

        #region IExpBaseResults<List<StockItem>> Members

        public override List<StockItem> Results
        {
            get
            {
                return TResults;
            }
            set { TResults = value; }
        }

        #endregion
    }
}
