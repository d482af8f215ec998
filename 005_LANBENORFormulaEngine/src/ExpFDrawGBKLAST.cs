//+------------------------------------------------------------------+
//| Indicator Draw GBKLAST Class                                      |
//+------------------------------------------------------------------+
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows.Media;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Flags the bars where the first argument's condition holds. The only parameter produced is a
    /// colour taken from the second argument.
    /// </summary>
    public class ExpFDrawGBKLAST : BaseExpFDrawBinary
    {

        public ExpFDrawGBKLAST(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {

        }

        public override EnumFDrawType FDrawType
        {
            get { return EnumFDrawType.GBKLAST; }
        }

        public override Brush GenerateBrush()
        {
            return null;
        }

        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            // Returns an empty dictionary when the second argument is not an IExpBrush.
            Dictionary<EnumFDrawParameter, object> ary = new Dictionary<EnumFDrawParameter, object>();
            if (Right != null)
            {
                IExpBrush b = Right as IExpBrush;
                if (b != null)
                {
                    ary.Add(EnumFDrawParameter.GBKLASTColor, b.HardCodeBrush);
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

            // The second argument is required even though HandleData reads only the condition.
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
            List<StockItem> gbklast = new List<StockItem>();
            for (int i = 0; i < _sourceCount; i++)
            {
                StockItem vv = sources[i].Clone(0);
                // A condition that is false or null empties the bar, so only bars with a true
                // condition stay visible.
                if (bt[i] != true)
                {
                    vv.IsEmptyItem = true;
                }
                gbklast.Add(vv);
            }

            return gbklast;
        }
    }
}
