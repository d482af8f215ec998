/*
 * Implements the BAND drawing. HandleData returns the first operand's series as the line to draw
 * and keeps a clone of the third operand's series, which GenerateExtraData hands out under the key
 * "destination". The second and fourth operands supply the line brush and the fill brush through
 * IExpBrush. HandleData must run before GenerateExtraData, or the destination entry is null.
 */
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpFDrawBAND : BaseExpFDrawQuatenary
    {
        private List<StockItem> __dest = null;
        public ExpFDrawBAND(IExpBase firstExp, IExpBase secondExp, IExpBase thridExp, IExpBase fourthExp, FormulaParser parser)
            : base(firstExp, secondExp, thridExp, fourthExp, parser)
        {
        }

        public override string ExpName
        {
            get { return this.FDrawType.ToString(); }
        }
        public override EnumFDrawType FDrawType
        {
            get { return EnumFDrawType.BAND; }
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
                return null;

            // Once handled, the cached Results are returned and __dest is not refreshed.
            if (this.IsHandled)
                return this.Results;

            // All four operands are required; if any is missing, nothing is drawn and __dest stays
            // as it was.
            if (this.Left == null || this.TwoItem == null || this.ThreeItem == null || this.FourItem == null)
                return null;

            // The operands' Results are read as already computed, since this method does not
            // evaluate them itself.
            this.__dest = this.ThreeItem.Results.Clone();
            return this.Left.Results;
        }

        public override Brush GenerateBrush()
        {
            return null;
        }

        /// <summary>
        /// The value is null if HandleData has not stored a destination yet or Dispose has cleared
        /// it.
        /// </summary>
        public override Dictionary<string, List<StockItem>> GenerateExtraData()
        {
            return new Dictionary<string, List<StockItem>>()
                       {
                           {"destination", this.__dest}
                       };
        }

        /// <summary>
        /// An operand that is not an IExpBrush adds no key, so the dictionary holds zero, one or
        /// two entries.
        /// </summary>
        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            var result = new Dictionary<EnumFDrawParameter, object>();
            if (this.TwoItem != null)
            {
                var colorBrush = this.TwoItem as IExpBrush;
                if (colorBrush != null)
                {
                    result.Add(EnumFDrawParameter.Brush, colorBrush.HardCodeBrush);
                }
            }
            if (this.FourItem != null)
            {
                var colorBrush = this.FourItem as IExpBrush;
                if (colorBrush != null)
                {
                    result.Add(EnumFDrawParameter.FillBrush, colorBrush.HardCodeBrush);
                }
            }

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            this.__dest = null;
            base.Dispose(disposing);
        }
    }
}
