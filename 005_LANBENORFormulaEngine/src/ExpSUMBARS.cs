/*
 * For each bar, counts how many bars back from it are needed for the left operand's values to add
 * up to at least the right constant, or gives 0 if the sum never reaches it.
 */
using System.Collections.Generic;
using LANBENOR.Utility;
using LANBENOR.Model;
namespace LANBENOR.FormulaEngine
{
    public class ExpSUMBARS : BaseExpBinaryBusiness
    {
        public ExpSUMBARS(IExpBase left, IExpBase right,FormulaParser formulaParser)
            : base(left, right, formulaParser)
        {
        }
        public override string ExpName => "SUMBARS";

        public override List<StockItem> HandleData(List<StockItem> dataSource)
        {
            var right = this.Right as ICalcValue;
            if (right == null)
                return null;
            return this.CalcResults(this.Left.Results, right.CalcValue, dataSource);
        }

        public List<StockItem> CalcResults(List<StockItem> leftResults, double rightConstValue, List<StockItem> dataSource)
        {
            // A null left series, or one whose count differs from the source count, returns null.
            if (leftResults == null || leftResults.Count != _sourceCount)
                return null;

            var list = new List<StockItem>(_sourceCount);
            // Walks backward and inserts at the front, so the output keeps input order. Example:
            // values 1, 2, 3 with threshold 4 give 0, 0, 2, because at bar 2 the sum 3+2 reaches
            // 4.
            for (int i = _sourceCount - 1; i >= 0; i--)
            {
                var result = new StockItem();
                result.SetValue(leftResults[i]);
                double val = 0;
                for (int j = i; j >= 0; j--)
                {
                    val += leftResults[j].Value;
                    if (val >= rightConstValue)
                    {
                        result.Value = i - j + 1;
                        break;
                    }
                    result.Value = 0;
                }
                list.Insert(0,result);
            }
            return list;
        }
    }
}
