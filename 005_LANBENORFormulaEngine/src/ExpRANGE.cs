/*
 * Evaluates RANGE(X, A, B) bar by bar, giving 1 where X lies strictly between A and B and 0
 * elsewhere. HandleData writes two parallel outputs. One is a list of cloned source bars holding 1
 * or 0. The other is BoolResults, the same outcome as bools, which conditional statements use as a
 * mask. A or B may each be a constant read through CalcValue instead of a series.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpRANGE : BaseExpTernary, IBoolResults
    {
        public ExpRANGE(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser)
            : base(left, center, right, parser)
        { }

        public override string ExpName { get { return "RANGE"; } }


        public override List<StockItem> Results
        {
            get
            {
                return base.Results;
            }
            set { base.Results = value; }
        }

        private List<bool?> _boolResults;
        public List<bool?> BoolResults
        {
            get { return _boolResults; }
            set { _boolResults = value; }
        }

        /// RANGE(X, A, B)，表示X大于A且小于B
        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            // Once the node is handled, the earlier Results are returned without recomputing.
            if (IsHandled)
            {
                return Results;
            }

            if (Left.IsNull())
            {
                return null;
            }

            // 左为X, 中间为A, 右边为B
            // 出现含有某一条件为数值的情况;
            var constCenter = double.NaN;
            var constRight = double.NaN;

            // NaN marks an operand as a series; a CalcValue replaces the NaN and makes that
            // operand a constant.
            var calcValue = Center as ICalcValue;
            if (calcValue != null)
            {
                constCenter = calcValue.CalcValue;
            }

            var right = Right as ICalcValue;
            if (right != null)
            {
                constRight = right.CalcValue;
            }
            
            var results = new List<StockItem>();

            BoolResults = new List<bool?>();

            // Each bar reads index i of every series operand, so those operands must hold at least
            // _sourceCount items. The first branch handles all-series input; the next two handle a
            // constant A or a constant B.
            for (int i = 0; i < _sourceCount; i++)
            {
                bool isPass = false;

                // 获取筛选的条件;
                if (double.IsNaN(constCenter) && double.IsNaN(constRight))
                {
                    isPass = boolRange(Left.Results[i].Value, Center.Results[i].Value, Right.Results[i].Value);
                }
                else if (!double.IsNaN(constCenter))
                {
                    isPass = boolRange(Left.Results[i].Value, constCenter, Right.Results[i].Value);
                }
                else if (!double.IsNaN(constRight))
                {
                    isPass = boolRange(Left.Results[i].Value, Center.Results[i].Value, constRight);
                }
                else
                {
                    isPass = boolRange(Left.Results[i].Value, constCenter, constRight);
                }

                // BoolResults gets a non-null entry for every bar, so its length matches results.
                StockItem item = sources[i].Clone(isPass ? 1 : 0);

                BoolResults.Add(isPass);
                results.Add(item);
            }

            return results;
        }

        private bool boolRange(double xvalue, double a, double b)
        {
            // Both bounds are exclusive: X = 5 with A = 5 and B = 10 fails, while X = 6 passes.
            if (xvalue > a && xvalue < b)
                return true;
            return false;
        }
    }
}
