/*
 * Builds zig-line drawing data from a condition and a value. On bars where the left boolean series
 * is true, the point takes the right operand's value, and all other bars are marked empty. The
 * color is drawn lazily from the parser's shared LineIndex counter, and no extra drawing
 * parameters are produced.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows.Media;

namespace LANBENOR.FormulaEngine
{
    //之字线
    public class ExpFDrawZIGLINE : BaseExpFDrawBinary
    {
        public ExpFDrawZIGLINE(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }
        public override EnumFDrawType FDrawType
        {
            get { return EnumFDrawType.ZIGLINE; }
        }

        /// <summary>
        /// 生存函数的颜色
        /// </summary>
        /// <returns></returns>
        public override Brush GenerateBrush()
        {
            // Cached after the first call, so only the first call advances Parser.LineIndex.
            if (HardCodeBrush == null)
            {
                HardCodeBrush = DefaultColor.GetBrush(Parser.LineIndex);
                Parser.LineIndex++;
            }
            return HardCodeBrush;
        }

        /// <summary>
        /// 生成的所有参数
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumFDrawParameter, object> GenerateParameter()
        {
            // Returns null rather than an empty dictionary, so callers must handle null.
            return null;
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
                return null;

            if (IsHandled)
                return Results;

            if (Left == null || Right == null)
                return null;

            int i = 0;
            IBoolResults leftCount = Left as IBoolResults;
            List<bool?> boolRes = null;

            if (leftCount != null)
            {
                boolRes = leftCount.BoolResults;
            }

            // Without a boolean series from the left operand, TResults is returned as it stands.
            if (boolRes == null)
                return TResults;
            List<StockItem> subRes = new List<StockItem>();

            for (i = 0; i < _sourceCount; i++)
            {
                StockItem item = sources[i].Clone(0);
                if (boolRes[i].HasValue && boolRes[i].Value)
                {
                    // A series on the right gives a per-bar value at the same index i, while a
                    // constant right operand gives one value for every true bar. If neither
                    // applies, the point keeps the value set by Clone(0).
                    if (Right.Results != null)
                    {
                        item.Value = Right.Results[i].Value;
                    }
                    else
                    {
                        ICalcValue rightColorValue = Right as ICalcValue;
                        if (rightColorValue != null)
                        {
                            item.Value = rightColorValue.CalcValue;
                        }
                    }
                }
                else
                {
                    // False and null conditions both leave a gap. For example, conditions true,
                    // null, true give points at bars 0 and 2 only.
                    item.IsEmptyItem = true;
                }
                subRes.Add(item);
            }
            return subRes;
        }
    }
}
