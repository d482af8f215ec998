/*
 * Computes a dynamic moving average in which each non-empty bar becomes weight × input + (1 −
 * weight) × previous output. HandleData uses the right child's results as a per-bar weight series
 * when present. Otherwise it uses a constant weight strictly between 0 and 1, and in every other
 * case it returns null. Both DMA overloads copy each input bar, pass empty bars through unchanged
 * and clamp weights above 1 to 1.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    public class ExpDMA : BaseExpBinaryBusiness
    {
        #region Constructors

        public ExpDMA(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }

        #endregion Constructors

        #region Properties

        public override string ExpName => "DMA";

        #endregion Properties

        #region Methods

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // A weight series takes precedence; the constant is checked only when the right child
            // has no results.
            if (!Right.IsNull() && Right.Results.IsNotNullAndEmpty())
            {
                return DMA(Left.Results, Right.Results);
            }
            else //using a static value
            {
                // Constants of 0 or 1, or outside that range, fall through to null.
                if (Right is ICalcValue tempexp && tempexp.CalcValue > 0 && tempexp.CalcValue < 1)
                {
                    return DMA(Left.Results, tempexp.CalcValue);
                }
            }

            return null;
        }

        public static List<StockItem> DMA(List<StockItem> chartItems, List<StockItem> argList)
        {
            bool seeded = false;
            if (chartItems == null || chartItems.Count == 0)
            {
                return null;
            }

            int index;
            List<StockItem> list = new List<StockItem>();

            for (index = 0; index < chartItems.Count; index++)
            {
                StockItem temp = new StockItem();
                temp.SetValue(chartItems[index]);
                if (temp.IsEmptyItem)
                {
                    list.Add(temp);
                    continue;
                }

                double argBefore;
                double argA = 0;
                // argBefore is the previous output item's value, even when that item was empty,
                // and 0 at bar 0.
                if ((index - 1) >= 0 && (index - 1) < list.Count)
                {
                    argBefore = list[index - 1].Value;
                }
                else
                {
                    argBefore = 0;
                }

                // argList is read at the same index, so it must be at least as long as chartItems.
                // Weights above 1 are cut to 1; weights of 1 or below, including negatives, pass
                // as they are.
                argA = argList[index].Value;

                if (argA > 1)
                {
                    argA = 1;
                }

                // The first non-empty bar keeps its input value as the seed.
                if (seeded)
                {
                    // Example: inputs 10 then 20 with weight 0.5 give 10, then 0.5 × 20 + 0.5 × 10
                    // = 15.
                    temp.Value = (argA * chartItems[index].Value) + ((1 - argA) * argBefore);
                }

                seeded = true;

                list.Add(temp);
            }

            return list;
        }

        public static List<StockItem> DMA(List<StockItem> chartItems, double argA)
        {
            if (chartItems == null || chartItems.Count == 0)
            {
                return null;
            }

            int index;
            List<StockItem> list = new List<StockItem>();

            for (index = 0; index < chartItems.Count; index++)
            {
                StockItem temp = new StockItem();
                temp.SetValue(chartItems[index]);
                if (temp.IsEmptyItem)
                {
                    list.Add(temp);
                    continue;
                }

                double argBefore = 0;
                if ((index - 1) >= 0 && (index - 1) < list.Count)
                {
                    argBefore = list[index - 1].Value;
                }
                else
                {
                    argBefore = 0;
                }

                // HandleData passes only values below 1, so the clamp changes argA only for direct
                // callers passing more than 1.
                if (argA > 1)
                {
                    argA = 1;
                }

                // Bar 0 keeps its input; every later non-empty bar is blended with the previous
                // output.
                if (index > 0)
                {
                    temp.Value = (argA * chartItems[index].Value) + ((1 - argA) * argBefore);
                }

                list.Add(temp);
            }

            return list;
        }

        #endregion Methods
    }
}
