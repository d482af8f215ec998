/*
 * Produces a boolean series in which each bar that meets Left's condition also marks the N bars
 * before it as true. N is Right's CalcValue. BoolValue and CalcValue report only the last bar of
 * TResults, as true/1 or false/0. HandleData requires Left to implement IBoolResults with
 * non-empty results.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 表达式定义，这里包括所有的定义信息
    /// </summary>
    public class ExpBACKSET : BaseExpBinaryBase<List<bool?>>, IExpHandleData<List<bool?>>, IBoolResults, IBoolValue, ICalcValue
    {
        public ExpBACKSET(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }

        #region IExpBase 成员

        /// <summary>
        /// 获取或设置表达式名称
        /// </summary>
        public override string ExpName
        {
            get { return "信号回溯(BACKSET)"; }
        }

        #endregion IExpBase 成员

        #region 代码优化调整内容

        public List<bool?> BoolResults
        {
            get { return TResults; }
            // The setter discards values, so BoolResults always reflects TResults.
            set { }
        }

        public bool BoolValue
        {
            get
            {
                if (TResults != null && TResults.Count > 0)
                {
                    var last = TResults.LastOrDefault();
                    if (last.HasValue && last.Value)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public double CalcValue
        {
            get { return BoolValue ? 1 : 0; }
            set { }
        }

        public List<bool?> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            if (IsHandled)
            {
                return TResults;
            }

            if (Left.IsBoolResultsNull())
            {
                return null;
            }

            // 设置在之前N个BAR中存在

            List<bool?> conditionResults = null;
            IBoolResults boolResults;
            if ((boolResults = Left as IBoolResults) != null)
            {
                conditionResults = boolResults.BoolResults;
            }

            if (conditionResults == null || conditionResults.Count == 0)
            {
                return null;
            }

            // 获取两个Bar的范围
            int dis = 0;
            ICalcValue iCalcValue;
            if ((iCalcValue = Right as ICalcValue) != null)
            {
                // The value is truncated to int. If Right lacks ICalcValue, dis stays 0 and only
                // the signalling bar itself is marked.
                dis = (int)iCalcValue.CalcValue;
            }

            List<bool?> results = new List<bool?>(_sourceCount);
            // conditionResults is indexed up to _sourceCount, so it must hold at least that many
            // entries.
            for (int i = 0; i < _sourceCount; i++)
            {
                // Each bar starts as false. A null condition leaves it false, so the output never
                // contains null.
                results.Add(false);
                if (conditionResults[i].HasValue)
                {
                    if (conditionResults[i].Value)
                    {
                        // With dis=2, a signal at i=5 sets bars 3, 4 and 5 true. A signal at i=1
                        // is clamped to start at 0 and sets bars 0 and 1. Since j never exceeds i,
                        // results[j] has always been added already.
                        int sIndex = i - dis;
                        if (sIndex < 0)
                        {
                            sIndex = 0;
                        }

                        for (int j = sIndex; j <= i; j++)
                        {
                            results[j] = true;
                        }
                    }
                }
            }

            return results;
        }
        #endregion
    }
}
