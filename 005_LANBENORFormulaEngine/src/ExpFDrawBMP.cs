/*
 * Implements the BMP drawing. Where the first operand's boolean series is true, a bar carries a
 * value taken from the second operand; elsewhere the bar is flagged empty. The third operand, when
 * it is a ValueString, supplies the text passed as the Text parameter.
 */
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpFDrawBMP : BaseExpFDrawTernary
    {
        public ExpFDrawBMP(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser)
            : base(left, center, right, parser)
        {
            this.ExpType = EnumExpType.DrawBmp;
        }
        public override EnumFDrawType FDrawType
        {
            get { return EnumFDrawType.BMP; }
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
                return null;

            if (this.IsHandled)
                return this.Results;

            if (this.Left == null || this.Center == null || this.Right == null)
                return null;

            List<bool?> boolResultList = null;
            var leftReferenceResult = this.Left as IBoolResults;
            if (leftReferenceResult != null)
            {
                boolResultList = leftReferenceResult.BoolResults;
            }

            // Without a boolean series from Left, the inherited TResults is returned instead of
            // building a new list.
            if (boolResultList == null)
                return this.TResults;

            List<StockItem> retResult = new List<StockItem>();
            // The loop bound is _sourceCount, not sources.Count, so sources, boolResultList and
            // Center.Results must each hold at least that many items.
            for (int i = 0; i < this._sourceCount; i++)
            {
                StockItem stockitem = sources[i].Clone();
                stockitem.Value = 0.0;

                // A null entry and a false entry both produce an empty item whose value stays 0.0.
                if (boolResultList[i].HasValue && boolResultList[i].Value)
                {
                    // A Center with a series gives a value for each bar. A scalar ICalcValue gives
                    // the same value to every true bar. Any other Center leaves the value at 0.0.
                    if (this.Center.Results != null)
                        stockitem.Value = this.Center.Results[i].Value;
                    else
                    {
                        var isprice = this.Center as ICalcValue;
                        if (isprice != null)
                            stockitem.Value = isprice.CalcValue;
                    }
                }
                else
                {
                    stockitem.IsEmptyItem = true;
                }
                retResult.Add(stockitem);
            }
            return retResult;
        }

        public override Brush GenerateBrush()
        {
            return null;
        }

        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            // The text defaults to empty when Right is missing or is not a ValueString.
            string text = string.Empty;
            if (this.Right != null)
            {
                var valueString = this.Right as ValueString;
                if (valueString != null)
                    text = valueString.TextValue;
            }

            return new Dictionary<EnumFDrawParameter, object>()
                       {
                           {EnumFDrawParameter.Text, text},
                       };
        }
    }
}
