/*
 * Thins a boolean signal: a true bar is kept and the following N bars are forced to false, so
 * signals that fall inside that window are dropped. The left operand supplies the boolean series,
 * and the right operand supplies N, truncated to int. N of 0 clears every bar after the first hit.
 * The result is also exposed through the boolean and numeric interfaces, which both read only the
 * last bar.
 */
using LANBENOR.Model;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 过滤函数
    /// 函数说明：
    /// 与EVERY用法相似，FILTER(X,N>=0)表示X满足条件后删除其后的N周期内的数据置为0，如果N指定为0则删除其后的全部数据
    /// 返回值：
    /// 返回BOOL值,数据长度与原始数据一致
    /// </summary>
    public class ExpFILTER : BaseExpBinaryBase<List<bool?>>, IExpHandleData<List<bool?>>, IBoolResults, IBoolValue, ICalcValue
    {
        public ExpFILTER(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {

        }

        public override string ExpName
        {
            get
            {
                return "FILTER";
            }
        }

        /// <summary>
        /// 接口IBoolResults
        /// </summary>
        public List<bool?> BoolResults
        {
            // Assignments are ignored, so readers always see TResults.
            get { return TResults; }
            set { }
        }

        /// <summary>
        /// 布尔值，接口 IBoolValue
        /// </summary>
        public bool BoolValue
        {
            get
            {
                // True only when the last bar of the series is true. A null, false or empty series
                // gives false.
                if (TResults != null && TResults.Count > 0)
                {
                    bool? tmp = TResults.LastOrDefault();
                    if (tmp.HasValue && tmp.Value)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 接口方法ICalcValue
        /// </summary>
        public double CalcValue
        {
            get
            {
                // Maps the last bar to 1 or 0, and assignments to CalcValue have no effect.
                return (BoolValue) ? 1 : 0;
            }
            set
            {
                
            }
        }

        public List<bool?> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
                return null;

            if (IsHandled)
                return TResults;

            if (Left.IsBoolResultsNull())
                return null;

            IBoolResults boolCount = Left as IBoolResults;
            int i = 0, j = 0;
            List<bool?> leftSource = null;
            int filterDay = 0;

            if (boolCount != null)
            {
                leftSource = boolCount.BoolResults;
            }

            if (leftSource == null || leftSource.Count == 0)
                return null;

            ICalcValue calcRight = Right as ICalcValue;

            if (calcRight != null)
            {
                // Without a numeric right operand, filterDay stays 0, which means clearing
                // everything after the first hit.
                filterDay = (int)calcRight.CalcValue;
            }
            // Every bar starts false, so null conditions and cleared bars stay false.
            List<bool?> resultFilter = new List<bool?>(_sourceCount);

            for( i = 0; i < _sourceCount; i++)
            {
                resultFilter.Add(false);
            }

            for (i = 0; i < _sourceCount; i++)
            {
                // filterDay can only be 0 on the first pass, where it becomes _sourceCount, so the
                // cleared window then reaches the last bar.
                if (filterDay == 0)
                {
                    filterDay = _sourceCount - i;
                }
                if (!leftSource[i].HasValue)
                    continue;
                // A hit is kept only when an earlier hit has not already cleared it, because the
                // index then skips past the bars the inner loop set to false.
                if (leftSource[i].Value)
                {
                    resultFilter[i] = true;
                    for (j = 0; j < filterDay; j++)
                    {
                        if ((i + j + 1) < 0 || (i + j + 1) >= _sourceCount)
                            continue;
                        else
                            resultFilter[i + j + 1] = false;
                    }
                    // Take hits at bars 0, 1 and 4 with N = 2. Bar 0 is kept and bars 1 and 2 are
                    // cleared; i becomes 2 and the loop step moves it to 3, so bar 4 is then kept.
                    // A negative N leaves j at 0, so every hit is kept.
                    i += j;
                }
            }
            return resultFilter;
        }
    }
}
