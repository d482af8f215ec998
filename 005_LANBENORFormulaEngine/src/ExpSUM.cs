/*
 * Sums the left operand's series, either as a running total or over a trailing window of bars
 * given by the right constant. CalcResults builds one output item per source bar: it copies each
 * left item with SetValue, then replaces or adds to its value.
 */
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    using LANBENOR.Model;
    using LANBENOR.Utility;
    
    public class ExpSUM : BaseExpBinaryBusiness
    {
        public ExpSUM(IExpBase left, IExpBase right,FormulaParser formulaParser) : base(left, right,formulaParser)
        {
        }

        public override string ExpName => "SUM";

        /// <summary>
        ///     待处理的数据源
        /// </summary>
        public override List<StockItem> HandleData(List<StockItem> dataSource)
        {
            var right = this.Right as ICalcValue;
            if (right == null)
                return null;
            return this.CalcResults(this.Left.Results, right.CalcValue, dataSource);
        }

        public List<StockItem> CalcResults(List<StockItem> leftResults, double rightConstValue, List<StockItem> dataSource)
            {
                // The left series must match the source count exactly; otherwise the result is
                // null.
                if (leftResults == null || leftResults.Count != _sourceCount)
                    return null;
            var results = new List<StockItem>(_sourceCount);
            var num = (int)rightConstValue;
            for (var i = 0; i < _sourceCount; i++)
            {
                double val = 0;
                var result = new StockItem();
                result.SetValue(leftResults[i]);
                // A count of zero means a running total: each earlier value is added onto the
                // value SetValue copied. Empty items become 0 and stay flagged as empty.
                if (num == 0)
                {
                    if (leftResults[i].IsEmptyItem)
                    {
                        result.Value = val;
                        result.IsEmptyItem = true;
                    }
                    else
                    {
                        for (var j = 0; j < i; j++)
                        {
                            result.Value += leftResults[j].Value;
                        }
                    }
                }
                else
                {
                    for (var j = 0; j < num; j++)
                    {
                        // The window holds num values ending at i. For num=3 and i=1 the indexes
                        // are -1, 0 and 1, so only 0 and 1 count. NaN values are skipped.
                        var index = (i - num) + j + 1;
                        if (index >= 0)
                        {
                            if (!double.IsNaN(leftResults[index].Value))
                            {
                                val += leftResults[index].Value;
                            }
                        }
                    }
                    result.Value = val;
                }
                results.Add(result);
            }
            return results;
        }
    }
}
