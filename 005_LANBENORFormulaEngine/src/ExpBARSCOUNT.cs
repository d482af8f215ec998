using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// For each bar, counts how many bars remain after it up to the last bar.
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
                    // Returns the value of the first non-empty bar. If every bar is empty,
                    // FirstOrDefault yields null and 0 is returned.
                    var first = TResults.FirstOrDefault(t => t.IsEmptyItem == false);
                    return first != null ? first.Value : 0;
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
                    // For example, with 5 bars, i=0 gives 4 and the last bar gives 0.
                    item.Value = _sourceCount - i - 1;
                }

                result.Add(item);
            }

            return result;
        }

        #endregion IExpBase 成员
    }
}
