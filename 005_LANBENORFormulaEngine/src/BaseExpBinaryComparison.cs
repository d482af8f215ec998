/*
 * Evaluates a comparison between two operand expressions into tri-state results, one per source
 * item. The public HandleData picks a path from the operand shapes. Two constants give one
 * BoolValue repeated for every source item. A series paired with a series or a constant goes
 * through a private overload that fills two lists: the bool? list kept in TResults and exposed as
 * BoolResults, and a parallel Results list of StockItems holding 1 or 0. Subclasses supply
 * Compare, and Symbol gives the text used in the unique key. SetResults hands cached results from
 * one comparison expression to another.
 */
using System;
using LANBENOR.Model;
using System.Collections.Generic;
using Core = LANBENOR.Core;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public abstract class BaseExpBinaryComparison : BaseExpBinaryBase<List<bool?>>, IExpBinaryCompare
    {
        public override string ExpName
        {
            get { return Symbol; }
        }

        private bool _boolValue;
        private string _symbol;

        /// <summary>
        /// The getter exposes the cached comparison list, and SetResults reads it from the source
        /// expression.
        /// </summary>
        public List<bool?> BoolResults
        {
            get
            {
                return TResults;
            }
            set
            {
                // ignore
            }
        }

        public bool BoolValue
        {
            get { return _boolValue; }
            set { _boolValue = value; }
        }

        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        public abstract bool Compare(double left, double right);

        public BaseExpBinaryComparison(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }

        /// <summary>
        /// Set results
        /// </summary>
        /// <param name="targetExp"></param>
        /// <param name="sourceExp"></param>
        public override void SetResults(IExpBase targetExp, IExpBase sourceExp)
        {
            // Results are copied only when both expressions are comparisons; any other pairing
            // leaves the target untouched.
            var source = sourceExp as BaseExpBinaryComparison;

            if (source != null)
            {
                var target = targetExp as BaseExpBinaryComparison;

                if (target != null)
                {
                    target.TResults = source.BoolResults;
                }
            }
        }

        public List<bool?> HandleData(List<StockItem> sources)
        {
            ICalcValue left;
            ICalcValue right;

            // When both operands are constant values the comparison is constant too, so this
            // expression also becomes a CalcValue and no per-item work is done.
            if (Left != null && Right != null && 
                Left.ExpType == EnumExpType.CalcValue)
            {
                left = Left as ICalcValue;

                if (left != null && Right.ExpType == EnumExpType.CalcValue)
                {
                    right = Right as ICalcValue;

                    if (right != null)
                    {
                        BoolValue = Compare(left.CalcValue, right.CalcValue);
                        ExpType = EnumExpType.CalcValue;

                        // One entry per source item, all equal: with 4 source items and Compare(5,
                        // 3) true, the list is [true, true, true, true].
                        var results = new List<bool?>();

                        for (int i = 0; i < sources.Count; i++)
                        {
                            results.Add(BoolValue);
                        }

                        return results;
                    }
                }
            }

            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            // An expression that was already handled returns its cached TResults without
            // recomputing.
            if (IsHandled)
            {
                return TResults;
            }

            if (Left == null || Right == null)
            {
                return null;
            }

            // Both operands produced series, so they are compared item by item.
            if (!Left.Results.IsNull() && !Right.Results.IsNull())
            {
                TResults = HandleData(Left.Results, Right.Results, sources);

                return TResults;
            }

            // A left operand without a series is used as a constant through ICalcValue; if it is
            // not one, the right-constant case is tried next.
            if (Left.Results.IsNull())
            {
                left = Left as ICalcValue;

                if (left != null)
                {
                    TResults = HandleData(left.CalcValue, Right.Results, sources);

                    return TResults;
                }
            }

            if (Right.Results.IsNull())
            {
                right = Right as ICalcValue;

                if (right != null)
                {
                    TResults = HandleData(Left.Results, right.CalcValue, sources);

                    return TResults;
                }
            }

            // When both operands are leaves with no results, the result is null; any other
            // unresolved combination throws.
            if (Left.Left == null && Left.Results == null &&
                Right.Left == null && Right.Results == null)
            {
                TResults = null;
                return TResults;
            }
            else
            {
                throw new Exception("BaseExpBinaryComparison HandleData error! results are null!");
            }
        }

        /// <summary>
        /// Compares each series value with a constant. The series must hold exactly _sourceCount
        /// items or null is returned, and sources must hold at least that many. Each output item
        /// starts as a copy of its source item via SetValue. An empty input item gives a null
        /// result and Value 0; otherwise Value is 1 or 0. With a greater-than Compare, data1 [5,
        /// empty, 2] and data2 3 give [true, null, false] and Values [1, 0, 0].
        /// </summary>
        private List<bool?> HandleData(List<StockItem> data1, double data2, List<StockItem> sources)
        {
            if (data1.IsNull() || data1.Count != _sourceCount)
            {
                return null;
            }

            Results = new List<StockItem>();
            StockItem item;
            int count = _sourceCount;
            int start = 0;
            var results = new List<bool?>(count);

            for (; start < count; start++)
            {
                item = new StockItem();

                item.SetValue(sources[start]);

                if (data1[start].IsEmptyItem)
                {
                    item.IsEmptyItem = true;
                    item.Value = 0;
                    results.Add(null);
                }
                else
                {
                    bool res = Compare(data1[start].Value, data2);
                    item.Value = res ? 1 : 0;
                    results.Add(res);
                }

                Results.Add(item);
            }

            return results;
        }

        /// <summary>
        /// Mirror of the previous overload with the constant on the left, so Compare receives
        /// (constant, item value); the same length rule and empty-item handling apply.
        /// </summary>
        private List<bool?> HandleData(double data1, List<StockItem> data2, List<StockItem> sources)
        {
            if (data2.IsNull() || data2.Count != _sourceCount)
            {
                return null;
            }

            Results = new List<StockItem>();
            StockItem item;
            int count = _sourceCount;
            int start = 0;
            var results = new List<bool?>(count);

            for (; start < count; start++)
            {
                item = new StockItem();

                item.SetValue(sources[start]);

                if (data2[start].IsEmptyItem)
                {
                    item.IsEmptyItem = true;
                    item.Value = 0;
                    results.Add(null);
                }
                else
                {
                    bool res = Compare(data1, data2[start].Value);
                    item.Value = res ? 1 : 0;
                    results.Add(res);
                }

                Results.Add(item);
            }

            return results;
        }

        /// <summary>
        /// Pairs the two series index by index, and both must hold exactly _sourceCount items. An
        /// item that is empty on either side makes that position null and empty, so [1, 4] compared
        /// with [empty, 2] by greater-than gives [null, true].
        /// </summary>
        private List<bool?> HandleData(List<StockItem> data1, List<StockItem> data2, List<StockItem> sources)
        {
            if (data1.IsNull() || data1.Count != _sourceCount ||
                data2.IsNull() || data2.Count != _sourceCount)
            {
                return null;
            }

            Results = new List<StockItem>();
            StockItem item;
            int count = _sourceCount;
            int start;
            var results = new List<bool?>(count);

            for (start = 0; start < count; start++)
            {
                item = new StockItem();

                item.SetValue(sources[start]);

                if (data1[start].IsEmptyItem || data2[start].IsEmptyItem)
                {
                    item.IsEmptyItem = true;
                    item.Value = 0;
                    results.Add(null);
                }
                else
                {
                    bool res = Compare(data1[start].Value, data2[start].Value);
                    item.Value = res ? 1 : 0;
                    results.Add(res);
                }

                Results.Add(item);
            }

            return results;
        }
        #region IHandleData members

        /// <summary>
        /// The key is the operand keys joined by Symbol with no spacing, so A, &gt; and B give
        /// "A&gt;B"; a null operand adds an empty string.
        /// </summary>
        public override string ExpUniqueKey
        {
            get { return GetContent(); }
        }

        public override string GetContent()
        {
            return Left?.ExpUniqueKey + Symbol + Right?.ExpUniqueKey;
        }

        #endregion
    }
}
