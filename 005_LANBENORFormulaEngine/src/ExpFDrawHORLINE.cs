//+------------------------------------------------------------------+
//| Indicator Draw HORLINE Class                                      |
//+------------------------------------------------------------------+
using LANBENOR.Model;
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Produces a per-bar series that holds the second argument's value where the first argument's
    /// condition is true and is empty elsewhere. Width and style come from the third and fourth
    /// arguments.
    /// </summary>
    public class ExpFDrawHORLINE : BaseExpFDrawQuatenary
    {
        public ExpFDrawHORLINE(IExpBase firstExp, IExpBase secondExp, IExpBase thridExp, IExpBase fourthExp, FormulaParser parser)
            : base(firstExp, secondExp, thridExp, fourthExp, parser)
        {

        }

        public override EnumFDrawType FDrawType
        {
            get { return EnumFDrawType.HORLINE; }
        }

        /// <summary>
        /// The brush is chosen on the first call from the default colour at Parser.LineIndex, and
        /// that index is then advanced. Later calls return the stored brush, and the next line on
        /// the same parser gets the next default colour.
        /// </summary>
        public override System.Windows.Media.Brush GenerateBrush()
        {
            if (HardCodeBrush == null)
            {
                HardCodeBrush = LANBENOR.Model.DefaultColor.GetBrush(Parser.LineIndex);
                Parser.LineIndex++;
            }
            return HardCodeBrush;
        }

        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            // Width 0 and style 1 are used when the third or fourth argument is not a calculated
            // value. The int cast truncates fractions, so 2.7 becomes 2.
            int lineWidth = 0, lineStyle = 1;
            ICalcValue lw = ThreeItem as ICalcValue;
            if (lw != null)
            {
                lineWidth = (int)lw.CalcValue;
            }
            ICalcValue ls = FourItem as ICalcValue;
            if (ls != null)
            {
                lineStyle = (int)ls.CalcValue;
            }
            return new Dictionary<EnumFDrawParameter, object>
            {
                {EnumFDrawParameter.LineWidth,lineWidth},
                {EnumFDrawParameter.DrawLineType,lineStyle}
            };
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            if (IsHandled)
            {
                return Results;
            }

            if (Left == null || TwoItem == null || ThreeItem == null || FourItem == null)
            {
                return null;
            }

            List<bool?> bt = null;
            IBoolResults btr = Left as IBoolResults;
            if (btr != null)
            {
                bt = btr.BoolResults;
            }
            // When the condition yields no boolean results, the base TResults is returned.
            if (bt == null)
            {
                return TResults;
            }

            List<StockItem> lines = new List<StockItem>();
            for (int i = 0; i < _sourceCount; i++)
            {
                StockItem vv = sources[i].Clone(0);
                if (bt[i] == true)
                {
                    // Per-bar results take precedence over a constant. With neither, the bar keeps
                    // its cloned value and is not flagged empty.
                    if (TwoItem.Results != null)
                    {
                        vv.Value = TwoItem.Results[i].Value;
                    }
                    else
                    {
                        ICalcValue cv = TwoItem as ICalcValue;
                        if (cv != null)
                        {
                            vv.Value = cv.CalcValue;
                        }
                    }
                }
                else
                {
                    // A false or null condition empties the bar.
                    vv.IsEmptyItem = true;
                }

                lines.Add(vv);
            }
            return lines;
        }

    }
}
