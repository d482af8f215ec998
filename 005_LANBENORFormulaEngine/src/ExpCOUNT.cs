/*
 * Counts, for each bar, how many true flags the left child's boolean series holds over a trailing
 * window. The window length comes from the right child's constant, and zero means every bar from
 * the start. CalcValue reads back the count on the last bar. After IsHandled a call returns the
 * cached Results. Missing boolean input or an out-of-range window returns TResults.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    public class ExpCOUNT : BaseExpBinaryBase<List<StockItem>>, IExpHandleData<List<StockItem>>, ICalcValue
    {
        #region Constructors

        public ExpCOUNT(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }

        #endregion Constructors

        #region Properties

        public override string ExpName => "COUNT";

        public double CalcValue
        {
            // Reports the count on the last bar, or 0 when there are no results; assignments are
            // ignored.
            get { return Results?.LastOrDefault()?.Value ?? 0; }
            set { }
        }

        public override List<StockItem> Results
        {
            get { return TResults; }
        }

        #endregion Properties

        #region Methods

        public List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            if (IsHandled)
            {
                return Results;
            }

            if (Left == null || Right == null)
            {
                return null;
            }

            List<bool?> boolresults = null;
            if (Left is IBoolResults leftboolvalue)
            {
                boolresults = leftboolvalue.BoolResults;
            }

            // A left child that exposes no boolean series, or a null one, gives TResults instead
            // of a new count.
            if (boolresults == null)
            {
                return TResults;
            }

            int totaldays = 0;
            if (Right is ICalcValue calcvalue)
            {
                totaldays = (int)calcvalue.CalcValue;
            }

            //如果天数小于0，返回TResults
            //如果天数大于数据总数，返回TResults
            if (totaldays < 0 || totaldays > _sourceCount - 1)
            {
                return TResults;
            }

            // sources and boolresults are both read at every index below _sourceCount, so each
            // must be at least that long.
            List<StockItem> list = new List<StockItem>(_sourceCount);
            if (totaldays > 0)
            {
                for (int i = 0; i < _sourceCount; i++)
                {
                    StockItem temp = new StockItem();
                    temp.SetValue(sources[i]);
                    // Bars before the first full window count over the partial range from bar 0.
                    // With N = 2 and flags true, false, true, true, the counts are 1, 1, 1, 2.
                    if (i >= totaldays - 1)
                    {
                        int argCount = 0;
                        for (int k = i - totaldays + 1; k <= i; k++)
                        {
                            if (boolresults[k] == null)
                            {
                                // A null flag is not counted; the zero written here is replaced by
                                // argCount once the loop ends.
                                temp.Value = 0;
                            }
                            else
                            {
                                if ((bool)boolresults[k])
                                {
                                    argCount += 1;
                                }
                            }
                        }

                        temp.Value = argCount;
                    }

                    else
                    {
                        int argCount = 0;
                        for (int k = 0; k <= i; k++)
                        {
                            if (boolresults[k] == null)
                            {
                                temp.Value = 0;
                            }
                            else
                            {
                                if ((bool)boolresults[k])
                                {
                                    argCount += 1;
                                }
                            }
                        }

                        temp.Value = argCount;
                    }

                    list.Add(temp);
                }
            }

            else if (totaldays == 0)
            {
                // Window 0 counts cumulatively: the same flags true, false, true, true give 1, 1,
                // 2, 3.
                for (int i = 0; i < _sourceCount; i++)
                {
                    StockItem temp = new StockItem();
                    temp.SetValue(sources[i]);
                    int argCount = 0;
                    for (int j = 0; j <= i; j++)
                    {
                        if (boolresults[j] == null)
                        {
                            temp.Value = 0;
                        }
                        else
                        {
                            if ((bool)boolresults[j])
                            {
                                argCount += 1;
                            }
                        }
                    }

                    temp.Value = argCount;
                    list.Add(temp);
                }
            }

            return list;
        }

        #endregion Methods
    }
}
