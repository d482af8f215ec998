//+------------------------------------------------------------------+
//| Indicator Draw GBK Class                                          |
//+------------------------------------------------------------------+
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows.Media;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Flags the bars where the first argument's condition holds. The second argument supplies a
    /// text, a brush or both, passed on through GenerateParameter.
    /// </summary>
    public class ExpFDrawGBK : BaseExpFDrawBinary
    {

        public ExpFDrawGBK(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {

        }

        public override EnumFDrawType FDrawType
        {
            get { return EnumFDrawType.GBK; }
        }

        public override Brush GenerateBrush()
        {
            return null;
        }

        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            // Right may match neither cast, one or both, and each match adds its own key. When
            // neither applies, the dictionary is returned empty.
            Dictionary<EnumFDrawParameter, object> ary = new Dictionary<EnumFDrawParameter, object>();
            if (Right != null)
            {
                ValueString vs = Right as ValueString;
                if (vs != null)
                {
                    ary.Add(EnumFDrawParameter.GBKText, vs.TextValue);
                }
            }
            if (Right != null)
            {
                IExpBrush b = Right as IExpBrush;
                if (b != null)
                {
                    ary.Add(EnumFDrawParameter.GBKColor, b.HardCodeBrush);
                }
            }
            return ary;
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

            // Both arguments are required, although HandleData reads only the condition.
            if (Left == null || Right == null)
            {
                return null;
            }
            List<bool?> bt = null;
            IBoolResults btr = Left as IBoolResults;
            if (btr != null)
            {
                bt = btr.BoolResults;
            }
            // When the condition yields no boolean results, the base TResults is returned instead
            // of a per-bar list.
            if (bt == null)
            {
                return TResults;
            }
            List<StockItem> gbk = new List<StockItem>();
            for (int i = 0; i < _sourceCount; i++)
            {
                StockItem vv = sources[i].Clone(0);
                // Both false and null make the bar empty. For example, conditions true, null,
                // false give one kept bar and two empty ones.
                if (bt[i] != true)
                {
                    vv.IsEmptyItem = true;
                }
                gbk.Add(vv);
            }
            return gbk;
        }
    }
}
