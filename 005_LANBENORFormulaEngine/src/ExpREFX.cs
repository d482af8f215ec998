/*
 * Implements REFX, which builds a copy of the left series where each bar takes the value a fixed
 * offset away. The source bar is later for a positive offset and earlier for a negative one.
 * HandleData works only when Right provides a CalcValue, and returns null otherwise.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpREFX : BaseExpBinaryBusiness
    {
        public ExpREFX(IExpBase left, IExpBase right, FormulaParser formulaParser) : base(left, right, formulaParser) { }

        public override string ExpName { get { return "REFX"; } }

        public override List<StockItem> HandleData(List<StockItem> dataSource)
        {
            var _rightValue = Right as ICalcValue;
            if (_rightValue != null)
            {
                return CalcResults(Left.Results, _rightValue.CalcValue, dataSource);
            }

            return null;
        }
        
        /// <summary>
        /// 原有表达式按第二参数下移若干天
        /// </summary>
        /// <param name="leftResults"></param>
        /// <param name="rightConstValue"></param>
        public List<StockItem> CalcResults(List<StockItem> leftResults, double rightConstValue, List<StockItem> dataSource)
        {
            // 通过是否在此函数外部判断一下是否为空
            if (leftResults == null || leftResults.Count != _sourceCount)
            {
                return null;
            }

            // Only reached when leftResults holds exactly _sourceCount items.
            List<StockItem> results = new List<StockItem>(_sourceCount);
            // The offset is truncated toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
            int shift = (int)rightConstValue;
            for (int i = 0; i < leftResults.Count; i++)
            {
                StockItem item = new StockItem();
                item.SetValue(leftResults[i]);
                // Indexes outside the list give 0. For example, with 5 bars and shift 2, bars 3
                // and 4 become 0 and bar 0 takes bar 2's value.
                if (i + shift >= leftResults.Count || i + shift < 0)
                {
                    item.Value = 0;
                }
                else
                {
                    item.Value = leftResults[i + shift].Value;
                }
                results.Add(item);
            }
            return results;
        }
    }
}
