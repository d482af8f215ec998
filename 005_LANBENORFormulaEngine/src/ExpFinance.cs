/*
 * Looks up one financial figure for the left operand's numeric code and keeps it as this
 * expression's numeric value. The lookup gets two yyyyMMdd dates built from the last bar: that
 * date moved back one year, and the date itself. CalcValue is set before the base HandleData runs.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Fi财务函数
    /// </summary>
    public class ExpFinance : BaseExpUnary, ICalcValue
    {
        double _calcVal;

        public ExpFinance(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
            ExpType = EnumExpType.FINANCE;
        }

        public override string ExpName
        {
            get
            {
                return "Fi";
            }
        }

        public override string GetContent()
        {
            // The left operand's key identifies this call; with no left operand the key is empty.
            return Left?.ExpUniqueKey ?? string.Empty;
        }

        public override double HandleData(List<StockItem> sources)
        {
            // An empty list returns 0 without a lookup.
            if (sources?.Count <= 0)
                return 0;

            ICalcValue leftCalc = Left as ICalcValue;
            if (leftCalc != null)
            {
                long yearTime = 0, quarterTime = 0;
                DateTime todayTime = sources[0].Date;

                todayTime = sources[sources.Count - 1].Date;
                todayTime=todayTime.AddYears(-1);
                // TryParse leaves 0 in its output when the text does not parse, so a failed date
                // passes 0 to the lookup.
                long.TryParse(todayTime.ToString("yyyyMMdd"), out yearTime);

                quarterTime = 0;
                todayTime = sources[sources.Count - 1].Date;
                long.TryParse(todayTime.ToString("yyyyMMdd"), out quarterTime);

                CalcValue = GetStockFinanceData(leftCalc.CalcValue, yearTime, quarterTime);
            }
            return base.HandleData(sources);
        }
        
        /// <summary>
        /// Delegates to Parser.StockMath with the figure code, the year-earlier date and the last
        /// bar's date, in that order.
        /// </summary>
        private double GetStockFinanceData(double fi, long yearTime, long quarterTime)
        {
            return Parser.StockMath.GetFinanceData(fi, yearTime, quarterTime);
        }

        public double CalcValue
        {
            get { return _calcVal; }
            set { _calcVal = value; }
        }
    }
}
