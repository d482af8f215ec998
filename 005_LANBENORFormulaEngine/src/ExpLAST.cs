/*
 * For each bar, tests whether the left boolean series held true at every bar from A bars ago
 * through B bars ago, where A comes from the center operand and B from the right. The
 * nullable-boolean result is exposed through BoolResults, and BoolValue reports whether its last
 * element is true. Once IsHandled is set, HandleData returns the stored TResults without
 * recomputing.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public class ExpLAST : BaseExpTernaryBase<List<bool?>>, IBoolResults, IBoolValue
    {
        #region Constructor
        public ExpLAST(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser)
            : base(left, center, right, parser)
        {

        }
        #endregion

        #region Properites and Fields
        /// <summary>
        /// Получает имя выражения
        /// </summary>
        /// <remarks>2013/11/8</remarks>
        public override string ExpName
        {
            get
            {
                return "LAST";
            }
        }
        /// <summary>
        /// Получает или задает the bool results.
        /// </summary>
        /// <value>
        /// The bool results.
        /// </value>
        /// <remarks>2013/11/1,2013/12/19</remarks>
        public List<bool?> BoolResults
        {
            get
            {
                return TResults;
            }
            // The setter discards its value, so assigning BoolResults has no effect.
            set
            {

            }
        }

        /// <summary>
        /// Получает the bool value.
        /// </summary>
        /// <value>
        /// The bool value.
        /// </value>
        /// <remarks>2013/11/1</remarks>
        public bool BoolValue
        {
            get
            {
                // A null or empty list, or a null last element, all count as false.
                if (TResults != null && TResults.Count > 0)
                {
                    bool? result = TResults.LastOrDefault();
                    if (result != null && result.Value)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Handles the data.
        /// </summary>
        /// <param name="sources">The sources.</param>
        /// <returns>if set to <c>true</c> [is handle].</returns>
        /// <remarks>2013/11/1,2013/12/16</remarks>
        public override List<bool?> HandleData(List<StockItem> sources)
        {
            // Null or empty sources gives null rather than an empty list.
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
            int i;
            #region 变量处理
            List<bool?> boolResults = null;
            // A left operand that does not implement IBoolResults leaves boolResults null, and the
            // method returns null.
            if (Left is IBoolResults)
            {
                IBoolResults ibool = Left as IBoolResults;
                boolResults = ibool.BoolResults;
            }
            if (boolResults == null || boolResults.Count == 0)
            {
                return null;
            }
            // A and B default to 0 when their operands are not ICalcValue, and fractions are
            // truncated.
            var valueA = 0;
            if (Center is ICalcValue)
            {
                ICalcValue iCalcValue = Center as ICalcValue;
                valueA = (int)iCalcValue.CalcValue;
            }

            var valueB = 0;
            if (Right is ICalcValue)
            {
                ICalcValue iCalcValue = Right as ICalcValue;
                valueB = (int)iCalcValue.CalcValue;
            }
            #endregion
            var result = new List<bool?>();
            for (i = 0; i < _sourceCount; ++i)
            {
                bool? b = null;
                // A bar gets a value only when both offsets reach back inside the series; earlier
                // bars stay null. With A=5 and B=1, bar i checks bars i-5 through i-1, and bars 0
                // through 4 are null.
                if (i - valueA >= 0 && i - valueB >= 0)
                {
                    // The scan stops at the first null, giving null, or the first false, giving
                    // false; the result is true only if every bar in the range is true. If A is
                    // less than B the range is empty and the bar stays null.
                    for (var j = i - valueA; j <= i - valueB; j++)
                    {
                        var temp = boolResults[j];
                        if (temp == null)
                        {
                            b = null;
                            break;
                        }
                        if (temp.Value == false)
                        {
                            b = false;
                            break;
                        }
                        b = true;
                    }
                }
                result.Add(b);
            }
            return result;
        }
        #endregion
    }


}
