/*
 * Marks the bars where the left series moves from below the right series to at or above it,
 * producing 1 for a cross and 0 otherwise. A parallel nullable flag list is stored in hh.
 * BoolValue is true when any bar crossed, and CalcValue turns that into 1 or 0. After IsHandled a
 * call returns TResults.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    public class ExpCROSS : BaseExpBinaryBusiness, IExpHandleData<List<StockItem>>, ICalcValue, IBoolValue, IBoolResults
    {
        /// <summary>
        /// Per-bar cross flags from the last HandleData run: null where either side is empty,
        /// otherwise true or false; null before any run.
        /// </summary>
        private List<bool?> hh;

        #region Constructors

        public ExpCROSS(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }

        #endregion Constructors

        #region Properties

        public override string ExpName => "CROSS";

        public double CalcValue
        {
            get { return BoolValue ? 1 : 0; }
            set { }
        }

        public bool BoolValue
        {
            get
            {
                if (BoolResults.IsNull())
                {
                    return false;
                }

                return BoolResults.Any(k => k != null && k.Value);
            }
        }

        public List<bool?> BoolResults
        {
            get
            {
                return hh;
            }
            set
            {
                hh = value;
            }
        }

        #endregion Properties

        #region Methods

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0 || Left.IsNull() || Right.IsNull())
            {
                return null;
            }

            if (IsHandled)
            {
                return TResults;
            }

            // Both series are walked with one index, so they must exist and have equal length.
            if (Left.Results.IsNull() || Right.Results.IsNull() || Left.Results.Count != Right.Results.Count)
            {
                return null;
            }

            int argscount;
            List<StockItem> targetResults = new List<StockItem>();
            List<bool?> tempResults = new List<bool?>();

            List<StockItem> argsLeft = Left.Results;
            List<StockItem> argsRight = Right.Results;
            for (argscount = 0; argscount < argsLeft.Count; argscount++)
            {
                // An empty bar on either side gives a 0 item cloned with the empty flag and a null
                // flag.
                if (argsLeft[argscount].IsEmptyItem || argsRight[argscount].IsEmptyItem)
                {
                    targetResults.Add(argsLeft[argscount].Clone(0, true));
                    tempResults.Add(null);
                    continue;
                }

                // Bar 0 has no previous bar to compare with, so it is never a cross.
                if (argscount == 0)
                {
                    targetResults.Add(argsLeft[argscount].Clone(0));
                    tempResults.Add(false);
                    continue;
                }

                // Example: left 1 then 3, right 2 then 2. On bar 1, 3 >= 2 and 1 < 2, so bar 1 is
                // marked 1. Equal values on the earlier bar are not below, so they do not start a
                // cross.
                if (argsLeft[argscount].Value >= argsRight[argscount].Value && argsLeft[argscount - 1].Value < argsRight[argscount - 1].Value)
                {
                    targetResults.Add(argsLeft[argscount].Clone(1));
                    tempResults.Add(true);
                }
                else
                {
                    targetResults.Add(argsLeft[argscount].Clone(0));
                    tempResults.Add(false);
                }
            }

            // The flags are stored only after the whole walk completes.
            BoolResults = tempResults;
            return targetResults;
        }

        #endregion Methods
    }
}
