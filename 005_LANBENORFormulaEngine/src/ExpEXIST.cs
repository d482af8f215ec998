/*
 * Evaluates, bar by bar, whether a boolean condition from the left operand held on at least one of
 * the last N bars, with N taken from a constant right operand. HandleData reuses the cached
 * TResults when the expression is already handled. Otherwise it scans backward from each bar and
 * stops at the first true. Bars before a full window get null, BoolResults exposes the series, and
 * BoolValue reads its last entry.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// EXIST 存在性函数,判断在一段时间内条件是否存在
    /// </summary>
    public class ExpEXIST : BaseExpBinaryBase<List<bool?>>, IExpHandleData<List<bool?>>, IBoolResults, IBoolValue
    {
    
        public ExpEXIST(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }

        public override string ExpName
        {
            get { return "EXIST"; }
        }

        public List<bool?> BoolResults
        { 
            get
            {
                return TResults;
            }
            set
            {

            }
        }

        /// <summary>
        /// Only a true last entry yields true; a null, false or empty series yields false, and
        /// assignments are ignored.
        /// </summary>
        public bool BoolValue
        {
            get
            {
                if (TResults != null && TResults.Count > 0)
                {
                    bool? value = TResults.LastOrDefault();
                    if (value != null && value == true)
                    {
                        return true;
                    }
                }
                return false;
            }
            set
            {
                
            }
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
        
            List<bool?> left = null;

            IBoolResults iBoolResult;
            if ((iBoolResult = Left as IBoolResults) != null)
            {
                left = iBoolResult.BoolResults;
            }

            if (left == null || left.Count == 0)
            {
                return null;
            }


            // Without a constant right operand nDay stays 0, so each bar's window is just that
            // bar; fractional periods are truncated.
            int nDay = 0;
            ICalcValue iCalcValue;
            if ((iCalcValue = Right as ICalcValue) != null)
            {
                nDay = (int)iCalcValue.CalcValue;
            }

            List<bool?> result = new List<bool?>();
            bool? validCalculateResult;
            bool? calculateResult;



            // left is read up to index _sourceCount - 1, so it must hold at least that many
            // entries.
            for (int i = 0; i < _sourceCount; i++)
            {
                validCalculateResult = null;
                // The window spans nDay bars (at least the current bar), so the first nDay-1 bars
                // stay null.
                if (i >= nDay - 1)
                {
                    for (int j = 0; j < nDay || j == 0; j++)
                    {
                        calculateResult = left[i - j];
                        // Unlike EVERY, a null bar counts as false and the scan moves on to older
                        // bars.
                        if (calculateResult == null)
                        {
                            validCalculateResult = false;
                            continue;
                        }

                        if (!(calculateResult = left[i - j]).Value)
                        {
                            validCalculateResult = false;
                            continue;
                        }
                        // The first true in the window settles the answer. For example, nDay 2
                        // over F,null,T,F gives null,false,true,true.
                        validCalculateResult = true;
                        break;
                    }
                }
                result.Add(validCalculateResult);
            }

            return result;
        }
    }
}
