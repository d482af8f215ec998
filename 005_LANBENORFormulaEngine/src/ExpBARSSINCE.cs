/*
 * Marks each bar where Left's boolean condition is true with the number of bars from it to the
 * last bar, and every other bar with 0. HandleData requires Left to implement IBoolResults with
 * non-empty results, and it reads them up to _sourceCount.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 表达式定义，这里包括所有的定义信息
    /// </summary>
    public class ExpBARSSINCE : BaseExpUnaryBusiness, ICalcValue
    {
        public ExpBARSSINCE(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
        }

        /// <summary>
        /// With 10 bars and the condition true at bar 0, this is 9. If bar 0 is non-empty but
        /// false, it is 0 even when later bars are true.
        /// </summary>
        public double CalcValue
        {
            get
            {
                if (TResults != null && TResults.Count > 0)
                {
                    // Uses the first non-empty bar. If every bar is empty, the value is 0.
                    var first = TResults.FirstOrDefault(t => t.IsEmptyItem == false);
                    return first != null ? first.Value : 0;
                }

                return 0;
            }

            // Assignments are ignored. The value is always derived from TResults.
            set
            {
            }
        }

        #region IExpBase 成员

        /// <summary>
        /// 获取或设置表达式名称
        /// </summary>
        public override string ExpName
        {
            get { return "向前数_N_个条件成立(BARSSINCE)"; }
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            if (IsHandled)
            {
                return TResults;
            }

            //数据是否为空
            if (Left.IsBoolResultsNull())
            {
                return null;
            }

            // 是否有Bool列表缓存
            List<bool?> results = null;
            IBoolResults br;

            if ((br = Left as IBoolResults) != null)
            {
                results = br.BoolResults;
            }

            if (results == null || results.Count == 0)
            {
                return null;
            }

            List<StockItem> sourcesResult = new List<StockItem>(_sourceCount);
            for (int i = 0; i < _sourceCount; i++)
            {
                var item = new StockItem();
                item.SetValue(sources[i]);
                if (results[i] == null)
                {
                    // A null condition gives an empty bar with Value 0.
                    item.IsEmptyItem = true;
                    item.Value = 0;
                }
                else
                {
                    if (results[i].Value)
                    {
                        // With _sourceCount 10, a true at i=6 gives 3. A true on the last bar
                        // gives 0, the same as a false bar.
                        item.Value = _sourceCount - i - 1;
                    }
                    else
                    {
                        item.Value = 0;
                    }
                }
                sourcesResult.Add(item);
            }
            return sourcesResult;
        }

        #endregion IExpBase 成员
    }
}
