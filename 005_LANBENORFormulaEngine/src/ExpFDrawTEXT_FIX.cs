/*
 * Places text with fixed font settings on bars where a condition holds. The first argument gives
 * per-bar booleans, the second to fourth are constants read as font size, slant and alignment, and
 * the fifth is the text. HandleData marks false bars empty, leaves true bars at their cloned 0.0,
 * and copies the fifth argument's results into a middle list. GenerateExtraData publishes that
 * list under "Middle", falling back to a quote-stripped string constant. The brush is white.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpFDrawTEXT_FIX : BaseExpFDrawPentabasic
    {
        #region Variables
        /// <summary>
        /// The fifth argument's text per bar, filled by HandleData or by GenerateExtraData and
        /// cleared on dispose.
        /// </summary>
        private List<StockItem> _midResults;
        #endregion

        #region Constructor
        public ExpFDrawTEXT_FIX(IExpBase firstExp, IExpBase secondExp, IExpBase thridExp, IExpBase fourthExp, IExpBase fifthExp, FormulaParser parser)
            : base(firstExp, secondExp, thridExp, fourthExp, fifthExp, parser)
        {
        }
        #endregion

        public override EnumFDrawType FDrawType
        {
            get
            {
                return EnumFDrawType.FDrawTEXT_FIX;
            }
        }

        public override Brush GenerateBrush()
        {
            if (this.HardCodeBrush == null)
            {
                this.HardCodeBrush = Brushes.White;
            }

            return this.HardCodeBrush;
        }

        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            // Any of the second to fourth arguments that is not an ICalcValue leaves its parameter
            // at 0. Alignment is truncated to an int, so 2.8 gives 2.
            double x = 0.0, y = 0.0;
            int z = 0;

            ICalcValue two = this.TwoItem as ICalcValue;

            if (two != null)
            {
                x = two.CalcValue;
            }

            ICalcValue three = this.ThreeItem as ICalcValue;

            if (three != null)
            {
                y = three.CalcValue;
            }

            ICalcValue four = this.FourItem as ICalcValue;

            if (four != null)
            {
                z = (int)four.CalcValue;
            }

            return new Dictionary<EnumFDrawParameter, object>()
            {
                { EnumFDrawParameter.FontSize, x },
                { EnumFDrawParameter.FontSlant, y },
                { EnumFDrawParameter.FontAlign, z }
            };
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
            else if (this.Left == null || this.TwoItem == null || this.ThreeItem == null || this.FourItem == null || this.FiveItem == null)
            {
                return null;
            }

            IBoolResults left = this.Left as IBoolResults;

            List<bool?> boolLeft = null;
            if (left != null)
            {
                boolLeft = left.BoolResults;
            }

            // Without per-bar booleans, the earlier TResults is returned unchanged.
            if(boolLeft == null)
            {
                return this.TResults;
            }

            List<StockItem> listResults = new List<StockItem>();

            for(int i=0;i<this._sourceCount;++i)
            {
                StockItem temp = sources[i].Clone(0.0);

                // True bars carry no value of their own and stay at the cloned 0.0; only the empty
                // flag tells the two cases apart.
                if (boolLeft[i] == true)
                {
                    //no thing
                }
                else
                {
                    temp.IsEmptyItem = true;
                }

                listResults.Add(temp);
            }

            // The middle list is replaced on every run past the early returns, so the fifth
            // argument must have per-bar results at this point.
            this._midResults = this.FiveItem.Results.Clone();

            return listResults;
        }

        public override Dictionary<string, List<StockItem>> GenerateExtraData()
        {
            // The list is built only when nothing has filled it and the fifth argument is a string
            // constant without results. Quotes are removed first, so "Buy" becomes Buy.
            if (this._midResults == null && this.FiveItem.Results == null && this.FiveItem is ValueString)
            {
                this._midResults = this.GenerateConstList((this.FiveItem as ValueString).TextValue.Replace("'", string.Empty).Replace("\"", string.Empty));
            }

            return new Dictionary<string, List<StockItem>>()
            {
                {"Middle", this._midResults }
            };
        }

        protected override void Dispose(bool disposing)
        {
            this._midResults = null;

            base.Dispose(disposing);
        }
    }
}
