/*
 * Combines the boolean results of a left and a right subexpression, bar by bar, through the
 * abstract Logical method that each subclass fills in with its own operator. HandleData takes a
 * shortcut when both sides are constant bools and repeats that single value once per source.
 * Otherwise it reads each side's BoolResults and combines them pair by pair when both lists have
 * _sourceCount entries. Alongside, it builds StockItems cloned from the sources that carry 1 or 0
 * for each bar. BoolResults exposes the base TResults, and both ExpName and the content key are
 * built from Symbol.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Core;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Base class for logical expression ,such as A&amp;&amp;B
    /// </summary>
    public abstract class NewBaseExpBinaryLogical : BaseExpBinaryBase<List<bool?>>, IExpBinaryLogical, IBoolResults, IBoolValue
    {
        public NewBaseExpBinaryLogical(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }

        /// <summary>
        /// The operator text, such as "&amp;&amp;", serves as the node's name, so Symbol must be
        /// set before the name is read.
        /// </summary>
        public override string ExpName
        {
            get
            {
                return Symbol;
            }
        }

        /// <summary>
        /// Logical calculation
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public abstract bool? Logical(bool? left, bool? right);

        #region IBoolResults Members

        public List<bool?> BoolResults
        {
            get
            {
                return TResults;
            }
            // Assignments are ignored: BoolResults always reads TResults from the base class.
            set
            { }
        }

        private List<StockItem> _results;
        /// <summary>
        /// Holds the numeric form of the combined result, one cloned StockItem per bar, filled by
        /// HandleData.
        /// </summary>
        public override List<StockItem> Results
        {
            get
            {
                return _results;
            }
            set
            {
                _results = value;
            }
        }

        #endregion

        #region IBinaryLogical Members

        private string _symbol;

        /// <summary>
        /// Get/Set the symbol
        /// </summary>
        public string Symbol { get { return _symbol; } set { _symbol = value; } }

        /// <summary>
        /// Used to store calculating value when expCalctype is Val
        /// </summary>
        public bool BoolValue { get; set; }

        /// <summary>
        /// Returns one nullable bool per bar, or null when there are no sources or either side has
        /// no bool results.
        /// </summary>
        public List<bool?> HandleData(List<StockItem> sources)
        {
            // Both sides are constant bools, such as TRUE and FALSE identifiers, so one Logical
            // call decides every bar.
            if (Left.ExpType == EnumExpType.Bool && Left is IBoolValue && Right.ExpType == EnumExpType.Bool && Right is IBoolValue)
            {
                bool? boolResult=this.Logical((Left as IBoolValue).BoolValue, (Right as IBoolValue).BoolValue);
                // Logical must return a value for two constant inputs; reading Value on a null
                // result throws.
                this.BoolValue = boolResult.Value;
                this.ExpType = EnumExpType.Bool;
                List<bool?> lstResult = new List<bool?>();
                // This path reads sources.Count before the null check below, so sources must not
                // be null here.
                for (int i = 0; i < sources.Count; i++)
                {
                    lstResult.Add(this.BoolValue);
                }
                return lstResult;
            }

            if (((this.Left is ICalcValue) && this.Left.Results == null) && ((this.Right is ICalcValue) && this.Right.Results == null))
            {
                // Neither side has per-bar results to combine, so evaluation stops with an error.
                throw new Exception("Cannot calculate '<>' expression , because the expressions on the both side are all method which has Omit-Result !");
            }
            if ((sources == null) || (sources.Count == 0))
            {
                return null;
            }
            if (this.IsHandled)
            {
                // A node already evaluated returns its stored TResults instead of combining again.
                return this.TResults;
            }
            List<bool?> leftResult = null;
            List<bool?> rightResult = null;
            IBoolResults results = this.Left as IBoolResults;
            if (results != null)
            {
                leftResult = results.BoolResults;
            }
            IBoolResults results2 = this.Right as IBoolResults;
            if (results2 != null)
            {
                rightResult = results2.BoolResults;
            }
            // A side that is not IBoolResults, or has not produced bool results yet, gives no
            // result.
            if ((leftResult == null) || (rightResult == null))
            {
                return null;
            }
            List<bool?> result = new List<bool?>(this._sourceCount);
            List<StockItem> nStockItems = new List<StockItem>(this._sourceCount);
            // When either list's length differs from _sourceCount, the result stays an empty list
            // and Results keeps its earlier value.
            if ((leftResult.Count == this._sourceCount) && (rightResult.Count == this._sourceCount))
            {
                for (int i = 0; i < this._sourceCount; i++)
                {
                    bool? r = this.Logical(leftResult[i], rightResult[i]);
                    result.Add(r);
                    // Example: if Logical gives true for bar 0 and null for bar 1, bar 0's clone
                    // gets 1 and bar 1's clone is made with Clone(0, true).
                    if (!r.HasValue)
                    {
                        nStockItems.Add(sources[i].Clone(0, true));
                    }
                    else
                    {
                        // True becomes 1 and false becomes 0, so the logical result can also be
                        // read as a numeric line.
                        double cl = r.Value ? 1 : 0;
                        nStockItems.Add(sources[i].Clone(cl));
                    }
                }
                this.Results = nStockItems;
            }
            return result;
        }

        public override string GetContent()
        {
            // Joins the children's unique keys around the operator, so A and B joined by "&&" give
            // "A&&B"; a null side adds nothing, because concatenating null gives an empty string.
            return (this.Left == null ? null : this.Left.ExpUniqueKey) + this.Symbol + (this.Right == null ? null : this.Right.ExpUniqueKey);
        }

        #endregion
    }
}
