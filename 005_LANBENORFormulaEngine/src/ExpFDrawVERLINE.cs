/*
 * Turns a boolean condition series into vertical-line drawing data. Each bar is copied, and bars
 * where the condition is not true are marked empty, so only true bars draw. The color comes from
 * the parser's shared LineIndex counter, and the line width comes from the right operand's numeric
 * value.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows.Media;

namespace LANBENOR.FormulaEngine
{
    //竖线图
    public class ExpFDrawVERLINE : BaseExpFDrawBinary
    {
        public ExpFDrawVERLINE(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }
        public override EnumFDrawType FDrawType
        {
            get { return EnumFDrawType.VERLINE; }
        }

        /// <summary>
        /// 生存函数的颜色
        /// </summary>
        /// <returns></returns>
        public override Brush GenerateBrush()
        {
            // The brush is chosen once and cached, so later calls return the same color and do not
            // advance Parser.LineIndex again. The increment hands the next color index to the next
            // drawing that asks for one.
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
            Dictionary<EnumFDrawParameter, object> dics = new Dictionary<EnumFDrawParameter, object>();
            if (Right != null)
            {
                // Only a numeric right operand yields a width, truncated to int, so 2.7 gives 2.
                // Otherwise the dictionary is returned empty.
                ICalcValue calcRight = Right as ICalcValue;
                if (calcRight != null)
                {
                    dics.Add(EnumFDrawParameter.LINEWIDTH, (int)calcRight.CalcValue);
                }
            }
            return dics;
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
                return null;

            // A repeated call returns the cached Results instead of rebuilding the series.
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

            // When the left operand gives no boolean series, TResults is returned as it stands.
            if (boolRes == null)
                return TResults;
            List<StockItem> subRes = new List<StockItem>();

            // The loop runs over _sourceCount bars, so sources and boolRes must each hold at least
            // that many entries. The right operand affects only the width, never the data.
            for (i = 0; i < _sourceCount; i++)
            {
                StockItem item = sources[i].Clone(0);
                if (!boolRes[i].HasValue || !boolRes[i].Value)
                {
                    item.IsEmptyItem = true;
                }

                subRes.Add(item);
            }

            return subRes;
        }
    }
}
