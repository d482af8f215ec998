/*
 * Shows tip text on bars where a condition holds. The first argument gives per-bar booleans, the
 * second the value for each true bar, and the third the text. HandleData builds the value series
 * and copies the third argument's results into a middle list. GenerateExtraData publishes that
 * list under "Middle", or builds it from a quote-stripped string constant when the third argument
 * has no results. Unlike plain text, the brush comes from the parser's shared palette index.
 */
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpFDrawTIPTEXT : BaseExpFDrawTernary
    {
        #region Variables
        private List<StockItem> _middleResults;
        #endregion

        #region Constructor
        public ExpFDrawTIPTEXT(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser)
            : base(left, center, right, parser)
        {
        }
        #endregion

        public override EnumFDrawType FDrawType
        {
            get
            {
                return EnumFDrawType.FDrawTipText;
            }
        }

        public override Brush GenerateBrush()
        {
            if (this.HardCodeBrush == null)
            {
                // The first call takes the palette colour at LineIndex and advances the shared
                // index; later calls reuse the cached brush.
                this.HardCodeBrush = DefaultColor.GetBrush(this.Parser.LineIndex);
                ++this.Parser.LineIndex;
            }

            return this.HardCodeBrush;
        }
        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            return null;
        }

        public override Dictionary<string, List<StockItem>> GenerateExtraData()
        {
            // The constant list is built only when nothing has filled the middle list yet, after
            // stripping single and double quotes from the text.
            if(this._middleResults == null && this.Right.Results == null && this.Right is ValueString)
            {
                this._middleResults = this.GenerateConstList((this.Right as ValueString).TextValue.Replace("'", string.Empty).Replace("\"", string.Empty));
            }

            return new Dictionary<string, List<StockItem>>()
            {
                {"Middle", this._middleResults }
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
            else if (this.Left == null || this.Center == null || this.Right == null)
            {
                return null;
            }

            IBoolResults left = this.Left as IBoolResults;

            List<bool?> boolLeft = null;
            if (left != null)
            {
                boolLeft = left.BoolResults;
            }

            // Without per-bar booleans, the earlier TResults is returned as it stands.
            if (boolLeft == null)
            {
                return this.TResults;
            }

            List<StockItem> listResults = new List<StockItem>();

            for (int i = 0; i < this._sourceCount; ++i)
            {
                StockItem temp = sources[i].Clone(0.0);

                // A true bar takes the second argument's per-bar value, or its constant when it
                // has no series, or else keeps 0.0. False or null bars are flagged empty.
                if (boolLeft[i] == true)
                {
                    if (this.Center.Results != null)
                    {
                        temp.Value = this.Center.Results[i].Value;
                    }
                    else if (this.Center is ICalcValue)
                    {
                        temp.Value = (this.Center as ICalcValue).CalcValue;
                    }
                }
                else
                {
                    temp.IsEmptyItem = true;
                }

                listResults.Add(temp);
            }

            // Each run past the early returns replaces the middle list with the Clone of the third
            // argument's results, so that argument must have per-bar results here.
            this._middleResults = this.Right.Results.Clone();

            return listResults;
        }

        protected override void Dispose(bool disposing)
        {
            this._middleResults = null;

            base.Dispose(disposing);
        }
    }
}
