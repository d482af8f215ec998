/*
 * Evaluates a series, optionally for another security, optionally shifted. AnalyzeArguments
 * evaluates Left first. When Left is a variable string with no results, its text is used as a code
 * to load that security's bars, and Center is evaluated on them; Right is evaluated on this
 * expression's own data. HandleData returns Center's results directly, or shifts them by Right
 * through an ExpREF.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    public class ExpINDEXDATA : BaseExpTernary
    {
        public ExpINDEXDATA(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser) : base(left, center, right, parser)
        {
        }
        public override string ExpName => "INDEXDATA";
        /// <summary>
        /// Without Right, the content renders as Left(Center) from the unique keys, so two-argument
        /// and three-argument forms produce different keys.
        /// </summary>
        public override string GetContent()
        {
            return Right != null ? base.GetContent() : Left?.ExpUniqueKey + SymbolKeyWordDic.SYMBOL_L_ROUND + Center?.ExpUniqueKey + SymbolKeyWordDic.SYMBOL_R_ROUND;
        }
        public override List<StockItem> Results {
            get { return base.Results; }
            set { base.Results = value; } }
        public override void AnalyzeArguments()
        {
            if (Left == null)
                return;
            Left.BaseHandleData(_sourceBackup);
            List<StockItem> newDatas = new List<StockItem>();
            if(Left.ExpType==EnumExpType.Variate&& Left.Results == null)
            {
                if (Left is ValueString para1)
                {
                    newDatas = GetExternalData(para1.TextValue);
                }
            }
            // If no external data was found, Center is not evaluated here.
            if (newDatas.IsNotNullAndEmpty())
                Center?.BaseHandleData(newDatas);
            Right?.BaseHandleData(_sourceBackup);
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // A missing Right, or a scalar Right equal to 0, means no shift.
            if (Right == null || (Right is ICalcValue tmp && tmp.CalcValue == 0))
            {
                return Center.Results;
            }

            ExpREF exp = new ExpREF(Center, Right, Parser);
            exp.BaseHandleData(sources);
            return exp.Results;
        }
        /// <summary>
        /// Converts the short code to a long one and takes the chart loader for the parser's
        /// KLineType. Returns null when there is no loader or no data.
        /// </summary>
        private List<StockItem> GetExternalData(string stkCode)
        {
            var longCode = stkCode.ShortToLongCode();
            var loader = ContainerContext.Get<IDataCache>(null)[longCode].GetChartDataLoader(Parser.KLineType);
            if (loader != null && loader.Data.IsNotNullAndEmpty())
            {
                // Longer external history is cut at the last date of this series. Shorter history
                // asks the loader for the shortfall. For example, with _sourceCount 500 and 300
                // loaded items, LoadData(200) is called and its return is used.
                if (loader.Data.Count > _sourceCount)
                {
                    StockItem lastTime = _sourceBackup.GetLast();
                    if (lastTime != null)
                        return loader.Data.Where(x => x.Date <= lastTime.Date).ToList();
                }
                else if (loader.Data.Count < _sourceCount)
                {
                    return loader.LoadData(_sourceCount - loader.Data.Count);
                }
                else
                {
                    return loader.Data;
                }
            }
            return null;
        }
    }
}
