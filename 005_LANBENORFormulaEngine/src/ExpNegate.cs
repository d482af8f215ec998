/*
 * Negates a formula value, which is either one constant or a whole series. HandleData chooses the
 * path. When the operand has no Results but exposes a CalcValue, it negates that constant once and
 * stamps it onto a clone of every source bar. Otherwise it clones each operand bar with its value
 * negated. CalcValue reads back the last computed bar.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public class ExpNegate : BaseExpUnaryBusiness, IExpHandleData<List<StockItem>>, ICalcValue
    {
        public ExpNegate(IExpBase expression, FormulaParser parser) : base(expression, parser) { }

        public override string ExpName { get { return string.Empty; } }

        /// <summary>
        /// Reads the last item of TResults, or 0 when there is none; the setter discards any value
        /// it is given.
        /// </summary>
        public double CalcValue
        {
            get
            {
                if (TResults == null || TResults.LastOrDefault() == null)
                {
                    return 0;
                }
                return TResults.LastOrDefault().Value;
            }
            set { }
        }

        public override double Calculate(double value)
        {
            return -value;
        }

        public override string GetContent()
        {
            // Builds the content key as a minus sign plus the operand key, e.g. operand key X
            // gives "-X".
            return "-" + Left.ExpUniqueKey;
        }


        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // Returns null when there is no operand, or when the operand offers neither a series
            // nor a constant.
            if (Left == null || (Left.Results.IsNull() && !(Left is ICalcValue)))
            {
                return null;
            }

            List<StockItem> result = new List<StockItem>(_sourceCount);
            // Both loops run _sourceCount times, so sources or the operand series must hold at
            // least that many items; e.g. a constant 3 gives -3 on every bar.
            if (Left.Results.IsNull() && Left is ICalcValue)
            {
                var leftValueObj = Left as ICalcValue;
                var calcValue = Calculate(leftValueObj.CalcValue);
                for (int i = 0; i < _sourceCount; i++)
                {
                    var copyItem = sources[i].Clone(calcValue);
                    result.Add(copyItem);
                }
                return result;
            }

            for (int i = 0; i < _sourceCount; i++)
            {
                var newValue = Calculate(Left.Results[i].Value);
                var copyItem = Left.Results[i].Clone(newValue);
                result.Add(copyItem);
            }

            return result;
        }
    }
}
