/*
 * Base for one-argument nodes with a double result. When the argument is a constant value,
 * HandleData spreads that constant over one item per source item. It stores that series as Results
 * and returns the constant. Any other argument gives 0.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpUnary : BaseExpUnaryBase<double>, IExpUnary, IExpHandleData<double>
    {
        #region Public Constructors

        public BaseExpUnary(IExpBase left, FormulaParser parser) : base(left, parser)
        {
        }
        #endregion // End of Public Constructors

        public virtual double HandleData(List<StockItem> sources)
        {
            var baseValue = Left as BaseValue;
            if (baseValue != null)
            {
                var value = baseValue.GetValue();
                List<StockItem> exp1value = new List<StockItem>();
                sources.ForEach(item =>
                {
                    StockItem item1 = new StockItem();
                    item.SetValue(item);
                    item1.Date = item.Date;
                    item1.Value = value;
                    exp1value.Add(item1);
                });
                Results = exp1value;
                // Nodes implementing ICalcValue also keep the constant as CalcValue; ExpAVEDEV,
                // for one, reads its right argument's CalcValue as the period.
                if (this is ICalcValue)
                {
                    ((ICalcValue)this).CalcValue = value;
                }
                return value;
            }
            return 0;
        }
    }
}
