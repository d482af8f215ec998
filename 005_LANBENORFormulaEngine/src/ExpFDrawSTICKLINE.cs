/*
 * Draws stick lines on bars where a condition holds. The first argument gives per-bar booleans,
 * the second and third supply two values per stick, and the fourth and fifth give width and style.
 * HandleData returns the second argument's values as the main series and keeps the third's in a
 * middle list. GenerateExtraData publishes that list under "Middle". GenerateParameter reads width
 * and style as constants, and the brush comes from the parser's shared palette index.
 */
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public class ExpFDrawSTICKLINE : BaseExpFDrawPentabasic
    {
        #region Variables
        /// <summary>
        /// The third argument's values per bar, filled by HandleData and null until it gets past
        /// its early returns.
        /// </summary>
        private List<StockItem> _middleResults;
        #endregion

        #region Constructor
        public ExpFDrawSTICKLINE(IExpBase firstExp, IExpBase secondExp, IExpBase thridExp, IExpBase fourthExp, IExpBase fifthExp, FormulaParser parser)
            : base(firstExp, secondExp, thridExp, fourthExp, fifthExp, parser)
        {
        }
        #endregion

        public override EnumFDrawType FDrawType
        {
            get
            {
                return EnumFDrawType.FDrawSTICKLINE;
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
            else if (this.Left == null || this.TwoItem == null || this.ThreeItem == null || this.FourItem == null || !(this.FourItem is ICalcValue))
            {
                return null;
            }

            List<bool?> boolLeft = null;

            if (this.Left is IBoolResults)
            {
                boolLeft = (this.Left as IBoolResults).BoolResults;
            }

            // Without per-bar booleans, the earlier TResults is returned unchanged.
            if (boolLeft == null)
            {
                return this.TResults;
            }

            List<StockItem> listTResults = new List<StockItem>();

            List<StockItem> listValue = new List<StockItem>();

            for (int i = 0; i < this._sourceCount; ++i)
            {
                // The two lists are built side by side, so index i in the returned list and in the
                // middle list refers to the same bar.
                StockItem tTemp = sources[i].Clone(0.0);
                StockItem valueTemp = sources[i].Clone(0.0);

                if (boolLeft[i] == true)
                {
                    // A per-bar series wins over a constant. An argument that has neither leaves
                    // the clone at the 0.0 it was created with.
                    if (!ObjectExtensions.IsNull<StockItem>(this.TwoItem.Results))
                    {
                        tTemp.Value = this.TwoItem.Results[i].Value;
                    }
                    else if (this.TwoItem is ICalcValue)
                    {
                        tTemp.Value = (this.TwoItem as ICalcValue).CalcValue;
                    }

                    if (!ObjectExtensions.IsNull<StockItem>(this.ThreeItem.Results))
                    {
                        valueTemp.Value = this.ThreeItem.Results[i].Value;
                    }
                    else if (this.ThreeItem is ICalcValue)
                    {
                        valueTemp.Value = (this.ThreeItem as ICalcValue).CalcValue;
                    }
                }
                else
                {
                    // Bars whose condition is false or null are flagged empty in both lists and
                    // keep 0.0.
                    tTemp.IsEmptyItem = true;
                    valueTemp.IsEmptyItem = true;
                }

                listTResults.Add(tTemp);

                listValue.Add(valueTemp);
            }

            this._middleResults = listValue;

            return listTResults;
        }

        public override Brush GenerateBrush()
        {
            if (this.HardCodeBrush == null)
            {
                // The first call takes the palette colour at LineIndex and advances the shared
                // index; later calls return the cached brush.
                this.HardCodeBrush = DefaultColor.GetBrush(this.Parser.LineIndex);
                ++this.Parser.LineIndex;
            }

            return this.HardCodeBrush;
        }

        public override Dictionary<string, List<StockItem>> GenerateExtraData()
        {
            return new Dictionary<string, List<StockItem>>()
            {
                { "Middle", this._middleResults }
            };
        }

        /// <summary>
        /// Width defaults to 10.0 when the fourth argument is not an ICalcValue. Style is 0 with no
        /// fifth argument and the truncated constant when the fifth argument is an ICalcValue. It
        /// stays 1 when the fifth argument exists but is not one. Example: a fifth argument of 1.9
        /// gives style 1.
        /// </summary>
        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            double width = 10.0;

            ICalcValue four = this.FourItem as ICalcValue;

            if (four != null)
            {
                width = four.CalcValue;
            }

            int style = 1;

            if (this.FiveItem == null)
            {
                style = 0;
            }
            else
            {
                ICalcValue five = this.FiveItem as ICalcValue;

                if (five != null)
                {
                    style = (int)five.CalcValue;
                }
            }

            return new Dictionary<EnumFDrawParameter, object>()
            {
                { EnumFDrawParameter.LineWidth, width },
                { EnumFDrawParameter.LineDrawType, style }
            };
        }

        protected override void Dispose(bool disposing)
        {
            this._middleResults = null;

            base.Dispose(disposing);
        }
    }
}
