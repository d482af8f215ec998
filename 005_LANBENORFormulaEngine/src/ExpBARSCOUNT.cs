using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// For each bar, counts the bars from the argument's first valid bar up to and including it.
    /// </summary>
    public class ExpBARSCOUNT : BaseExpUnaryBusiness, ICalcValue
    {
        public ExpBARSCOUNT(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {
            ExpType = EnumExpType.OPTIONAL;
        }

        public double CalcValue
        {
            get
            {
                if (TResults != null && TResults.Count > 0)
                {
                    // Returns the value of the last non-empty bar, the whole count. If every bar is
                    // empty, LastOrDefault yields null and 0 is returned.
                    var last = TResults.LastOrDefault(t => t.IsEmptyItem == false);
                    return last != null ? last.Value : 0;
                }

                return 0;
            }

            set
            {
            }
        }
        #region IExpBase 成员

        /// <summary>
        /// 获取或设置表达式名称
        /// </summary>
        public override string ExpName
        {
            get
            {
                return "上市以来天数(COUNT)";
            }
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            //数据是否为空
            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            //数据已经解析
            if (IsHandled)
            {
                return TResults;
            }

            //参数数据是否设置正确的判断
            if (Left.IsNull())
            {
                return null;
            }

            var result = new List<StockItem>(_sourceCount);

            for (int i = 0; i < _sourceCount; i++)
            {
                var item = new StockItem();
                item.SetValue(sources[i]);

                // Empty bars of the argument stay empty, so the count does not cover them.
                if (Left.Results[i].IsEmptyItem)
                {
                    item.IsEmptyItem = true;
                }
                else
                {
                    // For example, with 5 bars and none empty, i=0 gives 1 and the last bar gives 5.
                    item.Value = i - Left.Results.FindIndex(t => t.IsEmptyItem == false) + 1;
                }

                result.Add(item);
            }

            return result;
        }

        #endregion IExpBase 成员
    }
}
