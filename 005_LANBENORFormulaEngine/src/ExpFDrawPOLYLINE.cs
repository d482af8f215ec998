/*
 * Draws a polyline that shows a value only on bars where a condition holds. The first argument
 * must yield per-bar booleans. The second supplies either a per-bar series or, when it has no
 * Results, a single constant. One of two HandleTorF overloads copies that value into each true bar
 * and blanks the rest. The series is stored in TResults, and the brush comes from a default
 * palette indexed by the parser's shared LineIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpFDrawPOLYLINE : BaseExpFDrawBinary
    {
        #region Constructor
        public ExpFDrawPOLYLINE(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
            ExpType = EnumExpType.Function;
        }
        #endregion

        public override EnumFDrawType FDrawType
        {
            get
            {
                return EnumFDrawType.FDrawPOLYLINE;
            }
        }
        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }
            else if (IsHandled)
            {
                return Results;
            }
            else if (this.Left == null || this.Right == null)
            {
                return null;
            }

            IBoolResults x = this.Left as IBoolResults;

            List<bool?> boolLeft = null;
            if (x != null)
            {
                boolLeft = x.BoolResults;
            }

            // A first argument without per-bar booleans leaves TResults untouched, so whatever an
            // earlier call stored, possibly null, is returned.
            if (boolLeft == null)
            {
                return this.TResults;
            }

            // Per-bar values take precedence. A constant second argument is used only when it has
            // no Results, and any other kind of argument raises an exception.
            if (this.Right.Results != null)
            {
                this.TResults = HandleTorF(boolLeft, this.Right.Results, sources);
            }
            else if (this.Right.Results == null)
            {
                ICalcValue y = this.Right as ICalcValue;

                if (y != null)
                {
                    this.TResults = HandleTorF(boolLeft, y.CalcValue, sources);
                }
                else
                {
                    throw new Exception("CalcValue Is Null");
                }
            }

            return this.TResults;
        }

        /// <summary>
        /// Builds one cloned item per bar, up to _sourceCount. A true flag takes results[i].Value,
        /// while false or null flags give 0.0 and IsEmptyItem. Example: flags [true, null, false]
        /// with results [5, 6, 7] give [5, empty, empty].
        /// </summary>
        private List<StockItem> HandleTorF(List<bool?> israngeResults, List<StockItem> results, List<StockItem> sources)
        {
            List<StockItem> listResults = new List<StockItem>();

            for(int i=0;i<this._sourceCount;++i)
            {
                StockItem temp = sources[i].Clone(0.0);

                if (israngeResults[i] == true)
                {
                    temp.Value = results[i].Value;
                }
                else
                {
                    temp.Value = 0.0;

                    temp.IsEmptyItem = true;
                }

                listResults.Add(temp);
            }

            return listResults;
        }

        /// <summary>
        /// Works the same way as the overload above, except that every true bar receives the one
        /// constant value.
        /// </summary>
        private List<StockItem> HandleTorF(List<bool?> israngeResults, double value, List<StockItem> sources)
        {
            List<StockItem> listResults = new List<StockItem>();

            for (int i = 0; i < this._sourceCount; ++i)
            {
                StockItem temp = sources[i].Clone(0.0);

                if (israngeResults[i] == true)
                {
                    temp.Value = value;
                }
                else
                {
                    temp.Value = 0.0;

                    temp.IsEmptyItem = true;
                }

                listResults.Add(temp);
            }

            return listResults;
        }

        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            return null;
        }

        public override Brush GenerateBrush()
        {
            // The brush is assigned once. The first call takes the palette colour at the parser's
            // LineIndex and advances that index, so the next drawing from the same parser gets the
            // next colour. Later calls return the cached brush.
            if (this.HardCodeBrush == null)
            {
                this.HardCodeBrush = DefaultColor.GetBrush(this.Parser.LineIndex);
                ++this.Parser.LineIndex;
            }

            return this.HardCodeBrush;
        }
    }
}
