/*
 * Scales each value in the left child's results by one minus the right child's constant, returning
 * one clone per left item. A non-constant right child or empty left results give null. For
 * example, a constant of 0.1 turns 50 into 45, a constant of 1 gives 0, and a constant above 1
 * gives negative values.
 */
using LANBENOR.Model;

using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    public class ExpDTPRICE : BaseExpBinaryBusiness
    {
        #region Constructors

        public ExpDTPRICE(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }

        #endregion Constructors

        #region Properties

        public override string ExpName => "DTPRICE";

        #endregion Properties

        #region Methods

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (Right is ICalcValue calc)
            {
                return CalcResults(Left.Results, calc.CalcValue, sources);
            }

            return null;
        }

        public List<StockItem> CalcResults(List<StockItem> leftResults, double rightConstValue, List<StockItem> dataSource)
        {
            if (leftResults == null || leftResults.Count == 0)
            {
                return null;
            }

            List<StockItem> results = new List<StockItem>(leftResults.Count);

            double base100 = 1 - rightConstValue;

            for (int i = 0; i < leftResults.Count; i++)
            {
                double temp = leftResults[i].Value * base100;

                // Each output item is cloned from the matching left item, not from dataSource.
                StockItem tempItem = leftResults[i].Clone(temp);
                results.Add(tempItem);
            }

            return results;
        }

        #endregion Methods
    }
}
