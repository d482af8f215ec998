/*
 * Applies Calculate to each value of the argument's result series and exposes the output as
 * Results, backed by TResults. Keyword stores an EnumExtraDataKeyword alongside.
 */
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpUnaryBusiness : BaseExpUnaryBase<List<StockItem>>,IExpUnaryBusiness,IBusiness
    {
        public BaseExpUnaryBusiness(IExpBase left, FormulaParser parser) : base(left, parser)
        {

        }

        /// <summary>
        /// The sources parameter is replaced by the argument's results, and a null or empty
        /// argument result gives null. The loop length is the recorded source count, so the
        /// argument's results are expected to hold at least that many items. Under ABS, values -2
        /// and 3 become 2 and 3.
        /// </summary>
        public virtual List<StockItem> HandleData(List<StockItem> sources)
        {
            if (Left?.Results == null || Left?.Results.Count == 0) return null;
            sources = Left?.Results;
            List<StockItem> stockItems = new List<StockItem>(_sourceCount);
            for (int i = 0; i < _sourceCount; i++)
            {
                StockItem stockItem = sources[i].Clone(false);
                stockItem.Value = Calculate(sources[i].Value);
                stockItems.Add(stockItem);
            }
            return stockItems;
        }

        #region Using For Business Specific

        public override List<StockItem> Results
        {
            get { return TResults; }

            set { TResults = value; }
        }

        private EnumExtraDataKeyword _keyword;

        public EnumExtraDataKeyword Keyword
        {
            get { return _keyword; }
            set { _keyword = value; }
        }

        #endregion
    }
}
