/*
 * Computes, for each bar, how many bars have passed since a condition was last true, giving 0 on
 * the bar where it holds. The condition comes from Left's BoolResults when Left implements
 * IBoolResults with results. Otherwise it comes from Left's numeric Results, where a value of
 * exactly 1.0 counts as true. Both DoExtendsHandle overloads clone each source bar and overwrite
 * its Value. Both return null when the condition length differs from the source length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 表达式定义，这里包括所有的定义信息
    /// </summary>
    public class ExpBARSLAST : BaseExpUnaryBusiness
    {
        public ExpBARSLAST(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
        }

        #region IExpBase 成员

        /// <summary>
        /// 获取或设置表达式名称
        /// </summary>
        public override string ExpName
        {
            get { return "上一次条件成立位置(BARSLAST)"; }
        }

        #region 优化后处理方法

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
            //1 修改合并判断只有跟在IF判断后有逻辑
            //2 增加外部引用中也能使用BARSLAST
            if (Left.IsBoolResultsNull() == false)
            {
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

                return DoExtendsHandle(results, sources);
            }

            if (Left.IsNull() == false)
            {
                if (Left.Results.IsNull())
                {
                    return null;
                }

                return DoExtendsHandle(Left.Results, sources);
            }

            return null;
        }

        private List<StockItem> DoExtendsHandle(List<bool?> results, List<StockItem> sources)
        {
            if (results == null ||
                sources == null ||
                results.Count != sources.Count)
            {
                return null;
            }

            var items = new List<StockItem>();
            // pos starts at 0, so bars before the first true are counted from bar 0. Conditions F,
            // F, T, F give 0, 1, 0, 1.
            var pos = 0;
            for (var i = 0; i < sources.Count; i++)
            {
                var temp = sources[i];
                var item = temp.Clone();

                //存在空数据
                if (!results[i].HasValue)
                {
                    // A null condition marks the bar empty, does not set Value, and leaves pos
                    // unchanged for the following bars.
                    item.IsEmptyItem = true;
                }
                else
                {
                    if (results[i].Value)
                    {
                        pos = i;
                        item.Value = 0;
                    }
                    else
                    {
                        item.Value = i - pos;
                    }
                }
                items.Add(item);
            }
            return items;
        }

        private List<StockItem> DoExtendsHandle(List<StockItem> results, List<StockItem> sources)
        {
            if (results == null ||
                sources == null ||
                results.Count != sources.Count)
            {
                return null;
            }

            var items = new List<StockItem>();
            var pos = 0;
            for (var i = 0; i < sources.Count; i++)
            {
                var temp = sources[i];
                var item = temp.Clone();

                // This is an exact comparison with 1.0, so values such as 2 or 0.999 count as not
                // met. Empty items get no special handling on this path.
                if (results[i].Value == 1.0)
                {
                    pos = i;
                    item.Value = 0;
                }
                else
                {
                    item.Value = i - pos;
                }

                items.Add(item);
            }
            return items;
        }
        #endregion

        #endregion IExpBase 成员
    }
}
