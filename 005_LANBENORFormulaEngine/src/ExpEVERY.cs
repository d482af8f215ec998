/*
 * Evaluates, bar by bar, whether a boolean condition from the left operand held on every one of
 * the last N bars, with N taken from a constant right operand. Once the expression is marked
 * handled, HandleData returns the cached TResults. Otherwise it scans a window ending at each bar
 * and emits true or false, or null when the window is incomplete or contains a null. BoolResults
 * exposes that series, and BoolValue reduces it to the verdict on the last bar.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// EVERY 是否在周期N内，条件X都成立。
    /// </summary>
    public class ExpEVERY : BaseExpBinaryBase<List<bool?>>, IExpHandleData<List<bool?>>, IBoolResults, IBoolValue
    {

        /// <summary>
        /// EVERY 是否在周期N内，条件X都成立。
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <param name="parser"></param>
        public ExpEVERY(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }

        public override string ExpName
        {
            get { return "EVERY"; }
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
        /// True only when the last entry is true; a null, false or empty series gives false.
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
 

            // If the right operand is not a constant, nDay stays 0; a fractional period is
            // truncated, so 2.7 acts as 2.
            int nDay = 0;
            ICalcValue iCalcValue;
            if ((iCalcValue = Right as ICalcValue) != null)
            {
                nDay = (int)iCalcValue.CalcValue;
            }
            
            List<bool?> result = new List<bool?>();
            bool? validCalculateResult;
            bool? calculateResult;



            // One entry is produced per source bar, and left is indexed up to _sourceCount - 1, so
            // it must hold at least that many entries.
            for (int i = 0; i < _sourceCount; i++)
            {
                validCalculateResult = null;
                // The window spans nDay bars (at least the current bar), so the first nDay-1 bars
                // have no full window and stay null.
                if (i >= nDay - 1)
                {
                    // The j == 0 clause makes the window cover at least the current bar even when
                    // nDay is 0 or negative.
                    for (int j = 0; j < nDay || j == 0; j++)
                    {
                        calculateResult = left[i - j];
                        // A null anywhere in the window makes the whole answer null rather than
                        // false, and stops the scan.
                        if (calculateResult == null)
                        {
                            validCalculateResult = null;
                            break;
                        }

                        if (!(calculateResult = left[i - j]).Value)
                        {
                            validCalculateResult = false;
                            break;
                        }
                        // Stays true only if the loop finishes without a break. For example, nDay
                        // 3 over T,T,F,T,T,T gives null,null,false,false,false,true.
                        validCalculateResult = true;
                    }
                }
                result.Add(validCalculateResult);
            }

            return result;
        }
    }
}
