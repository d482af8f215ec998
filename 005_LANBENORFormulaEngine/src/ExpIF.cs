/*
 * Evaluates an element-wise IF, picking one of two branch values for each row. Left must expose
 * per-row nullable booleans through IBoolResults. Center supplies the value for true rows and
 * Right the value for false rows, each as either a per-row result list or a single scalar
 * CalcValue. HandleData decides which of the four genData overloads fits that list/scalar mix.
 * Rows whose condition is null become empty items with value 0.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    public class ExpIF : BaseExpTernary, IExpTernary
    {
        public ExpIF(IExpBase comparisonExp, IExpBase passExp, IExpBase noPassExp, FormulaParser parser)
          : base(comparisonExp, passExp, noPassExp, parser)
        {
        }

        public override string ExpName => "IF";

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            if (IsHandled)
                return Results;
          
            if (Left == null ||Center == null|| Right == null)
            {
                return null;
            }
            List<bool?> boolBusiness = null;
            if (Left is IBoolResults)
                boolBusiness = (Left as IBoolResults).BoolResults;
            // Without per-row conditions from Left there is nothing to choose by, so the stored
            // result is handed back unchanged.
            if(boolBusiness==null)
                return TResults;
            // Overload choice runs top-down. Two populated lists go first, then two scalars (both
            // lists null), then a scalar only on the true side, then a scalar only on the false
            // side. For example, a null-result Center with CalcValue 5 next to a populated Right
            // reaches the third branch.
            if (Center.Results.IsNotNullAndEmpty() && Right.Results.IsNotNullAndEmpty())
                TResults = genData(boolBusiness, Center.Results, Right.Results,sources);
            else if(Center.Results.IsNull()&&Center is ICalcValue input1 &&Right.Results.IsNull()&&Right is ICalcValue input2)
                TResults = genData(boolBusiness, input1.CalcValue,input2.CalcValue, sources);
            else if(Center.Results.IsNull() && Center is ICalcValue input3)
                TResults = genData(boolBusiness, input3.CalcValue, Right.Results, sources);
            else if (Right.Results.IsNull() && Right is ICalcValue input4)
                TResults = genData(boolBusiness, Center.Results, input4.CalcValue, sources);
            else
            {
                // Any branch pairing not matched above, such as a branch with no results that also
                // offers no CalcValue, stops evaluation with an exception naming this expression.
                var message = $"{ExpName} 数据初始化异常";
                throw new System.Exception(message);
            }
            return TResults;
        }
        
        /// <summary>
        /// Every overload walks the first _sourceCount rows, so boolBusiness, the sources and any
        /// branch list must hold at least that many entries. Row i starts as a copy of sources[i]
        /// so its non-value fields carry over, then takes the chosen branch's value. With
        /// conditions [true,null,false], Center [1,2,3] and Right [7,8,9], the result is [1, empty
        /// 0, 9].
        /// </summary>
        private List<StockItem> genData(List<bool?> boolBusiness, List<StockItem> expSourceLeft, List<StockItem> expSourceRight,List<StockItem> sources)
        {
            var tmp_result = new List<StockItem>(_sourceCount);
            for (var i = 0; i < _sourceCount; ++i)
            {
                StockItem item = new StockItem();
                item.SetValue(sources[i]);
                if (boolBusiness[i] != null)
                {
                    item.Value = boolBusiness[i].Value ? expSourceLeft[i].Value : expSourceRight[i].Value;
                }
                else
                {
                    item.IsEmptyItem = true;
                    item.Value = 0;
                }
                tmp_result.Add(item);
            }
            return tmp_result;
        }
        /// <summary>
        /// Scalar on the true side. With value 5, conditions [true,false] and Right values [1,2],
        /// the result is [5,2].
        /// </summary>
        private List<StockItem> genData(List<bool?> boolBusiness, double value, List<StockItem> expSourceRight, List<StockItem> sources)
        {
            var tmp_result = new List<StockItem>(_sourceCount);
            for (var i = 0; i < _sourceCount; ++i)
            {
                StockItem item = new StockItem();
                item.SetValue(sources[i]);
                if (boolBusiness[i] != null)
                {
                    item.Value = boolBusiness[i].Value ? value : expSourceRight[i].Value;
                }
                else
                {
                    item.IsEmptyItem = true;
                    item.Value = 0;
                }
                tmp_result.Add(item);
            }
            return tmp_result;
        }
        /// <summary>
        /// Mirror of the previous overload: the scalar fills the false rows and the list fills the
        /// true rows.
        /// </summary>
        private List<StockItem> genData(List<bool?> boolBusiness, List<StockItem> expSourceLeft, double value,  List<StockItem> sources)
        {
            var tmp_result = new List<StockItem>(_sourceCount);
            for (var i = 0; i < _sourceCount; ++i)
            {
                StockItem item = new StockItem();
                item.SetValue(sources[i]);
                if (boolBusiness[i] != null)
                {
                    item.Value = boolBusiness[i].Value ? expSourceLeft[i].Value : value;
                }
                else
                {
                    item.IsEmptyItem = true;
                    item.Value = 0;
                }
                tmp_result.Add(item);
            }
            return tmp_result;
        }
        /// <summary>
        /// Both branches are scalars. Here rows come from Clone rather than SetValue. IF(cond,1,0)
        /// over [true,null,false] gives [1, empty 0, 0].
        /// </summary>
        private List<StockItem> genData(List<bool?> boolBusiness, double leftValue, double rightValue, List<StockItem> sources)
        {
            var tmp_result = new List<StockItem>(_sourceCount);
            for (var i = 0; i < _sourceCount; ++i)
            {
                StockItem item = sources[i].Clone();
                if (boolBusiness[i] != null)
                {
                    item.Value = boolBusiness[i].Value ? leftValue : rightValue;
                }
                else
                {
                    item.IsEmptyItem = true;
                    item.Value = 0;
                }
                tmp_result.Add(item);
            }
            return tmp_result;
        }
    }
}
