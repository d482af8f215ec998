/*
 * Evaluates a binary arithmetic-style operation over two operand expressions into a list of
 * StockItems, one per source item. HandleData chooses a path by operand shape. Two constants
 * collapse into a single CalcValue. Series and constant combinations go through private overloads
 * that call the abstract Calculate at each index. A ValueString on the left produces draw-content
 * labels instead of numbers. Any Calculate result that CheckDoubleError flags becomes an empty
 * item with Value 0. GetContent renders the operation symbol for the unique key, which
 * BaseExpBinaryFunction wraps in a function name.
 */
using System;
using System.Linq;
using LANBENOR.Model;
using System.Collections.Generic;
using Core = LANBENOR.Core;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{

    public abstract class BaseExpBinaryOperation : BaseExpBinaryBusiness, IExpBinaryOperation
    {
        private EnumExpOperation _operation;
        private double _calcValue;

        public abstract double Calculate(double left, double right);

        public BaseExpBinaryOperation(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
            
        }

        public EnumExpOperation Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        public override string ExpName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Holds the result when both operands are constants; SetResults copies it between
        /// expressions that implement ICalcValue.
        /// </summary>
        public virtual double CalcValue
        {
            get { return _calcValue; }
            set { _calcValue = value; }
        }

        /// <summary>
        /// Set results
        /// </summary>
        /// <param name="targetExp"></param>
        /// <param name="sourceExp"></param>
        public override void SetResults(IExpBase targetExp, IExpBase sourceExp)
        {
            // The base class copies its results first; the constant value is then copied only when
            // both expressions implement ICalcValue.
            base.SetResults(targetExp, sourceExp);
            var source = sourceExp as ICalcValue;

            if (source != null)
            {
                var target = targetExp as ICalcValue;

                if (target != null)
                {
                    target.CalcValue = source.CalcValue;
                }
            }
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            ICalcValue left;
            ICalcValue right;

            // With two constant operands this expression becomes a constant too. Each output item
            // carries only the computed Value and the source item's IsHighLight, and a null
            // sources list yields an empty list.
            if (Left.ExpType == EnumExpType.CalcValue && Right.ExpType == EnumExpType.CalcValue)
            {
                left = Left as ICalcValue;

                if (left != null)
                {
                    right = Right as ICalcValue;

                    if (right != null)
                    {
                        CalcValue = Calculate(left.CalcValue, right.CalcValue);
                        ExpType = EnumExpType.CalcValue;
                        var results = new List<StockItem>();

                        if (sources != null)
                        {
                            sources.ForEach(i =>
                            {
                                results.Add(new StockItem { Value = CalcValue, IsHighLight = i.IsHighLight });
                            });
                        }

                        return results;
                    }
                }
            }

            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            // An expression that was already handled returns its cached Results.
            if (IsHandled)
            {
                return Results;
            }

            if (Left == null || Right == null)
            {
                return null;
            }

            if (!Left.Results.IsNull() && !Right.Results.IsNull())
            {
                TResults = HandleData(Left.Results, Right.Results, sources);

                return TResults;
            }

            // A left operand without a series is used as a constant through ICalcValue when it
            // implements it; otherwise the checks below continue.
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

            // Reaching here with no left series means Left is not an ICalcValue. A ValueString
            // left operand becomes a label with every double quote and @ removed, so a quoted
            // @label becomes label. It is paired with the right series or, failing that, the right
            // constant; if neither applies, TResults is returned unchanged.
            if (Left.Results.IsNull())
            {
                var draw = Left as ValueString;

                if (draw != null)
                {
                    var content = draw.TextValue.Replace("\"", string.Empty).Replace("@", string.Empty);

                    if (Right.Results != null)
                    {
                        TResults = HandleData(content, Right.Results, sources);
                    }
                    else
                    {
                        right = Right as ICalcValue;

                        if (Right.Results == null && right != null)
                        {
                            TResults = HandleData(content, right.CalcValue, sources);
                        }
                    }

                    return TResults;
                }
            }

            // Any other combination of operands yields null.
            return null;
        }

        /// <summary>
        /// Series with a constant: the output has one clone per source item, and positions past the
        /// end of data1 keep the cloned source values. Otherwise the item takes Calculate(data1
        /// value, data2) and data1's empty flag, or Value 0 and empty when CheckDoubleError flags
        /// the result. Empty input items are still calculated.
        /// </summary>
        private List<StockItem> HandleData(List<StockItem> data1, double data2, List<StockItem> sources)
        {
            if (data1 == null)
            {
                return null;
            }

            int count = sources.Count;
            int start;
            StockItem item;
            var results = new List<StockItem>(count);
            double left = 0;
            double result;
            double right = data2;

            for (start = 0; start < count; start++)
            {
                item = sources[start].Clone(null);

                if (start < data1.Count)
                {
                    left = data1[start].Value;

                    result = Calculate(left, right);

                    if (CheckDoubleError(result))
                    {
                        item.Value = 0;
                        item.IsEmptyItem = true;
                    }
                    else
                    {
                        item.Value = result;
                        item.IsEmptyItem = data1[start].IsEmptyItem;
                    }
                }

                results.Add(item);
            }

            return results;
        }

        /// <summary>
        /// Constant with a series, mirroring the previous overload with Calculate(data1, series
        /// value); an empty data2 list also returns null here.
        /// </summary>
        private List<StockItem> HandleData(double data1, List<StockItem> data2, List<StockItem> sources)
        {
            if (data2 == null || data2.Count == 0)
            {
                return null;
            }

            int count = sources.Count;
            int start;
            StockItem item;
            var results = new List<StockItem>(count);
            double left;
            double result;
            double right = 0;

            left = data1;

            for (start = 0; start < count; start++)
            {
                item = sources[start].Clone(null);

                if (start < data2.Count)
                {
                    right = data2[start].Value;

                    result = Calculate(left, right);

                    if (CheckDoubleError(result))
                    {
                        item.Value = 0;
                        item.IsEmptyItem = true;
                    }
                    else
                    {
                        item.Value = result;
                        item.IsEmptyItem = data2[start].IsEmptyItem;
                    }
                }

                results.Add(item);
            }

            return results;
        }


        /// <summary>
        /// Builds the draw content of each item as &lt;text:value&gt; from each right-series value,
        /// so text label and value 3 give "&lt;label:3&gt;". The empty flag comes from data2, and
        /// positions past data2's end keep only the copied source values.
        /// </summary>
        private List<StockItem> HandleData(string data1, List<StockItem> data2, List<StockItem> sources)
        {
            if (data2 == null || data2.Count == 0)
            {
                return null;
            }

            int count = sources.Count;
            int start;
            StockItem item;
            var results = new List<StockItem>(count);

            for (start = 0; start < count; start++)
            {
                item = new StockItem();
                item.SetValue(sources[start]);
                if (start < data2.Count)
                {
                    item.IsEmptyItem = data2[start].IsEmptyItem;
                    item.FDrawContent = string.Format("<{0}:{1}>", data1, data2[start].Value);
                }

                results.Add(item);
            }

            return results;
        }

        /// <summary>
        /// Every item gets the same label because the right side is one constant; null or empty
        /// sources return null.
        /// </summary>
        private List<StockItem> HandleData(string data1, double data2, List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            int count = sources.Count;
            int start;
            StockItem item;
            var results = new List<StockItem>(count);
            var drawContent = string.Format("<{0}:{1}>", data1, data2);

            for (start = 0; start < count; start++)
            {
                item = new StockItem();
                item.SetValue(sources[start]);
                item.FDrawContent = drawContent;

                results.Add(item);
            }

            return results;
        }

        /// <summary>
        /// Pairs both series by index across sources.Count items. A position missing from either
        /// series keeps its cloned value but is flagged empty, and an empty input item sets Value
        /// 0. With 3 sources, data1 [1, 2, 3] and data2 [10, 20] under addition give [11, 22,
        /// empty].
        /// </summary>
        private List<StockItem> HandleData(List<StockItem> data1, List<StockItem> data2, List<StockItem> sources)
        {
            if (data1.IsNull() || data2.IsNull())
            {
                return null;
            }
            
            int count = sources.Count;
            int start;
            StockItem item;
            var results = new List<StockItem>(count);
            double left = 0;
            double right = 0;

            for (start = 0; start < count; start++)
            {
                item = sources[start].Clone(null);

                if (start < data1.Count && start < data2.Count)
                {
                    if (data1[start].IsEmptyItem || data2[start].IsEmptyItem)
                    {
                        item.Value = 0;
                        item.IsEmptyItem = true;
                    }
                    else
                    {
                        left = data1[start].Value;
                        right = data2[start].Value;

                        double result = Calculate(left, right);

                        if (CheckDoubleError(result))
                        {
                            item.Value = 0;
                            item.IsEmptyItem = true;
                        }
                        else
                        {
                            item.Value = result;
                            item.IsEmptyItem = data1[start].IsEmptyItem || data2[start].IsEmptyItem;
                        }
                    }
                }
                else
                {
                    item.IsEmptyItem = true;
                }

                results.Add(item);
            }

            return results;
        }

        /// <summary>
        /// Evaluates each operand against _sourceBackup; a null operand is skipped.
        /// </summary>
        public override void AnalyzeArguments()
        {
            Left?.BaseHandleData(_sourceBackup);
            Right?.BaseHandleData(_sourceBackup);
        }
        #region IHandleData members

        public override string ExpUniqueKey
        {
            get { return GetContent(); }
        }

        /// <summary>
        /// Maps the four arithmetic operations to spaced symbols and any other operation to a
        /// comma. Add gives "A + B", and any other operation gives "A, B" for a function key to
        /// wrap.
        /// </summary>
        public override string GetContent()
        {
            string symbol = string.Empty;
            switch (Operation)
            {
                case EnumExpOperation.Add:
                    symbol = " + ";
                    break;
                case EnumExpOperation.Subtract:
                    symbol = " - ";
                    break;
                case EnumExpOperation.Multiply:
                    symbol = " * ";
                    break;
                case EnumExpOperation.Devide:
                    symbol = " / ";
                    break;
                default:
                    symbol = ", ";
                    break;
            }

            return Left?.ExpUniqueKey + symbol + Right?.ExpUniqueKey;
        }

        #endregion
    }
}
