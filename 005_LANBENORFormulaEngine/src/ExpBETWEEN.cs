/*
 * Tests, per bar, whether Left's value lies between the Center and Right bounds in either order.
 * It outputs a boolean series in BoolResults and a series of source clones valued 1 or 0. Each
 * bound is a constant from CalcValue when its operand implements ICalcValue, and otherwise that
 * operand's per-bar Results. HandleData replaces BoolResults on each unhandled call, so read
 * BoolResults only after HandleData has run.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 表达式定义，这里包括所有的定义信息
    /// </summary>
    public class ExpBETWEEN : BaseExpTernary, IBoolResults
    {
        private List<bool?> _boolResults;

        public ExpBETWEEN(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser)
            : base(left, center, right, parser)
        {
        }

        #region IExpBase 成员

        /// <summary>
        /// 获取或设置表达式名称
        /// </summary>
        public override string ExpName
        {
            get { return "区间(BETWEEN)"; }
        }

        public override List<StockItem> Results
        {
            get
            {
                return base.Results;
            }

            set
            {
                base.Results = value;
            }
        }

        #endregion IExpBase 成员

        public List<bool?> BoolResults
        {
            get
            {
                return _boolResults;
            }

            set
            {
                _boolResults = value;
            }
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            //数据已经解析
            if (IsHandled)
            {
                return Results;
            }

            if (Left.IsNull())
            {
                return null;
            }

            bool t1;
            // NaN means no constant bound is available. The four branches below use it to choose a
            // per-bar or constant value for each bound.
            var result1 = double.NaN;
            var result2 = double.NaN;
            List<StockItem> results = new List<StockItem>();

            //这里存在一个配置问题 如果中间和后面的表达式中如果含有变量存在 会出现错误
            //所以这里需要修改成本身的配置要求
            ICalcValue iCalcValue;
            // A constant operand whose CalcValue is itself NaN falls back to that operand's
            // per-bar Results.
            if ((iCalcValue = Center as ICalcValue) != null)
            {
                result1 = iCalcValue.CalcValue;
            }

            ICalcValue iCalcValue2;
            if ((iCalcValue2 = Right as ICalcValue) != null)
            {
                result2 = iCalcValue2.CalcValue;
            }

            results = new List<StockItem>();
            BoolResults = new List<bool?>();
            // The loop reads Left.Results[i], and Center or Right Results[i] for any bound that is
            // not constant, so each of those lists needs at least _sourceCount items.
            for (int i = 0; i < _sourceCount; i++)
            {
                t1 = false;

                if (double.IsNaN(result1) && double.IsNaN(result2))
                {
                    t1 = IsBetween(Left.Results[i].Value, Center.Results[i].Value, Right.Results[i].Value);
                }
                else if (!double.IsNaN(result1) && double.IsNaN(result2))
                {
                    t1 = IsBetween(Left.Results[i].Value, result1, Right.Results[i].Value);
                }
                else if (double.IsNaN(result1) && !double.IsNaN(result2))
                {
                    t1 = IsBetween(Left.Results[i].Value, Center.Results[i].Value, result2);
                }
                else
                {
                    t1 = IsBetween(Left.Results[i].Value, result1, result2);
                }

                // The clone carries 1 inside the range and 0 outside. BoolResults never holds null
                // here.
                var newItem = sources[i].Clone(t1 ? 1 : 0);
                BoolResults.Add(t1);
                results.Add(newItem);
            }

            return results;
        }

        #region 代码优化调整内容

        /// <summary>
        /// 两者之间判断
        /// </summary>
        /// <param name="value"></param>
        /// <param name="center"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        private bool IsBetween(double value, double center, double right)
        {
            // Both ends are inclusive and the bound order does not matter. Value 5 with bounds 3
            // and 8, or 8 and 3, is true, and so is 3 itself. Any NaN operand makes every
            // comparison false.
            if ((value >= center && value <= right) || (value >= right && value <= center))
            {
                return true;
            }
            return false;
        }

        #endregion 代码优化调整内容
    }
}
