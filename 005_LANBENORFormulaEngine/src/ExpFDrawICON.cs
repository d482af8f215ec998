//+------------------------------------------------------------------+
//| Indicator Draw ICON Class                                         |
//+------------------------------------------------------------------+
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows.Media;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Builds a per-bar series for icons. The position comes from the second argument where the
    /// first argument's condition holds, and the icon type comes from the third argument.
    /// </summary>
    public class ExpFDrawICON : BaseExpFDrawTernary
    {

        public ExpFDrawICON(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser)
            : base(left, center, right, parser)
        {

        }

        public override EnumFDrawType FDrawType
        {
            get { return EnumFDrawType.ICON; }
        }

        public override Brush GenerateBrush()
        {
            return null;
        }

        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            // Type 0 is used when the third argument is missing or is not a calculated value. A
            // fractional value is truncated, so 3.9 gives 3.
            int iconType = 0;
            if (Right != null)
            {
                ICalcValue cv = Right as ICalcValue;
                if (cv != null)
                {
                    iconType = (int)cv.CalcValue;
                }
            }
            return new Dictionary<EnumFDrawParameter, object>
            {
                {EnumFDrawParameter.IconType,iconType}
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

            // The third argument is required here although HandleData does not read it.
            if (Left == null || Center == null || Right == null)
            {
                return null;
            }
            List<bool?> bt = null;
            IBoolResults btr = Left as IBoolResults;
            if (btr != null)
            {
                bt = btr.BoolResults;
            }
            if (bt == null)
            {
                // When the condition yields no boolean results, the base TResults is returned.
                return TResults;
            }
            List<StockItem> icon = new List<StockItem>();
            for (int i = 0; i < _sourceCount; i++)
            {
                StockItem vv = sources[i].Clone(0);
                if (bt[i] == true)
                {
                    // Per-bar results are used first, then a constant. If the second argument
                    // offers neither, the bar keeps its cloned value and is not flagged empty.
                    if (Center.Results != null)
                    {
                        vv.Value = Center.Results[i].Value;
                    }
                    else
                    {
                        ICalcValue cv = Center as ICalcValue;
                        if (cv != null)
                        {
                            vv.Value = cv.CalcValue;
                        }
                    }
                }
                else
                {
                    // A false or null condition empties the bar, so no icon is placed on it.
                    vv.IsEmptyItem = true;
                }

                icon.Add(vv);
            }
            return icon;
        }
    }
}
