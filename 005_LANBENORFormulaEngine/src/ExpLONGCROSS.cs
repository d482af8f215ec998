/*
 * Decides once, for the whole series, whether the left line first sat below the center line and
 * later rose above it, scanning from bar N given by the right operand. The single bool is kept in
 * TResults. CalcValue exposes it as 1 or 0, and BoolValue returns it directly.
 */
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 实现LONGCROSS
    /// </summary>
    /// <remarks>2014/06/26</remarks>
    public class ExpLONGCROSS : BaseExpTernaryBase<bool>, ICalcValue, IBoolValue
    {
        #region Constructor
        public ExpLONGCROSS(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser)
            : base(left, center, right, parser)
        {

        }
        #endregion

        #region Properites and Fields
        /// <summary>
        /// Получает имя выражения
        /// </summary>
        /// <remarks>2014/06/26</remarks>
        public override string ExpName
        {
            get
            {
                return "LONGCROSS";
            }
        }

        /// <summary>
        /// Получает or sets the calc value. 内存获得value.计算中value
        /// </summary>
        /// <value>
        /// The calc value.
        /// </value>
        /// <remarks>2013/11/5</remarks>
        public double CalcValue
        {
            get
            {
                // Setting CalcValue writes TResults, where only exactly 1 counts as true; 0.5 or 2
                // become false.
                return TResults ? 1 : 0;
            }
            set
            {
                TResults = value == 1;
            }
        }

        /// <summary>
        /// Получает the bool value to calculate. 判断显示value.用计算过程的value
        /// </summary>
        /// <value>
        /// The bool value.
        /// </value>
        /// <remarks>2013/11/5</remarks>
        public bool BoolValue
        {
            get
            {
                return TResults;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Handles the data.
        /// </summary>
        /// <param name="sources">The sources.</param>
        /// <returns>Значение true bool.</returns>
        /// <remarks>2013/11/5,2013/12/16</remarks>
        public override bool HandleData(List<StockItem> sources)
        {
            // Empty sources gives false.
            if (sources == null || sources.Count == 0)
            {
                return false;
            }
            // A result already computed is returned without rescanning.
            if (IsHandled)
            {
                return TResults;
            }
            if (ExpBaseExtesion.IsNull(Left) || ExpBaseExtesion.IsNull(Center))
            {
                return false;
            }
            int i;
            // N defaults to 0 when the right operand is not ICalcValue. Fractions are truncated,
            // and negative values are raised to 0.
            var valueN = 0;
            var iCalcValue = Right as ICalcValue;
            if (iCalcValue != null)
            {
                valueN = (int)iCalcValue.CalcValue;
            }
            if (valueN < 0)
            {
                valueN = 0;
            }
            bool countA = false, countB = false;

            #region 新逻辑
            // countA becomes true at any bar where left is below center. After that, the first bar
            // where left is above center sets countB and ends the scan; equal values change
            // neither flag. Left 1, 3, 2, 5 against a center of 2 from N=0 gives true at bar 1.
            // Both Results lists must hold _sourceCount items.
            for (i = valueN; i < _sourceCount; ++i)
            {
                if (!countB && Left.Results[i].Value < Center.Results[i].Value)
                {
                    countA = true;
                }
                else if (countA && Left.Results[i].Value > Center.Results[i].Value)
                {
                    countB = true;
                    break;
                }
            }
            #endregion
            return (countA && countB);
        }
        #endregion
    }
}
