/*
 * Income-statement strategy for FinancialGrid. It defines the fixed list of row labels with their
 * member paths and formats, and adds one data column per statement from the FinancialViewModel
 * that SingletonManager shares under SingletonID. Columns are shown five at a time, with MoveNext
 * choosing the window for paging. GetListCount tells the grid how many statements are loaded.
 */
namespace LANBENOR.Modules.Stock
{
    using System.Collections.Generic;
    using System.Linq;
    using LANBENOR.Model;
    using LANBENOR.Model.HttpModel;
    using LANBENOR.Utility;

    /// <summary>
    /// 收入报表
    /// </summary>
    public class IncomeStatementStrategy : DefaultFinacialDataStrategy
    {
        public IncomeStatementStrategy()
        {
            // Uses the same values as the first row of InitHeader, but as a separate instance.
            // FinancialGrid.Init makes it the selected model and Title falls back to it.
            DefalutModel = new FinancialHeadModel("一、营业总收入(元)", "totaloperatereve", "营业总收入(元)", StringConvertType.Digits, null,
                ColorConvertType.Enums);
        }

        /// <summary>
        /// Builds the row list after the base header. Row order here is the row order in the grid.
        /// The 每股收益 entry has an empty member path, so SetRowHead shows it as unselectable text
        /// above its two sub-rows.
        /// </summary>
        public override void InitHeader()
        {
            base.InitHeader();
            RowHeader = new List<FinancialHeadModel>
            {
                new FinancialHeadModel("一、营业总收入(元)",             "totaloperatereve",     "营业总收入(元)",   StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("其中：营业收入(元)",           "operatereve",      "营业收入(元)",   StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("二、营业总成本(元)",             "totaloperateexp",  "营业总成本(元)", StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("其中：营业成本(元)",             "operateexp",       "营业成本(元)",   StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("          营业税金及附加(元)",     "operatetax",       "营业税金及附加(元)", StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("          销售费用(元)",          "saleexp",          "销售费用(元)", StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("          管理费用(元)",          "manageexp",        "管理费用(元)", StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("          财务费用(元)",          "financeexp",       "财务费用(元)", StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("          资产减值损失(元)",       "assetdevalueloss", "资产减值损失(元)", StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("三、营业利润(元)",             "operateprofit",    "营业利润(元)",   StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("加：营业外收入(元)",            "nonoperatereve",   "营业外收入(元)", StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("减：营业外支出(元)",            "nonoperateexp",    "营业外支出(元)", StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("四、利润总额(元)",             "sumprofit",        "利润总额(元)",   StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("减：所得税费用(元)",            "incometax",        "所得税费用(元)", StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("五、净利润(元)",              "netprofit",        "净利润(元)",   StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("归属于母公司所有者的净利润(元)",       "parentnetprofit",  null,   StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("少数股东损益(元)",              "minorityincome",   null,   StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("六、其他综合收益(元)",           "othercincome",     "其他综合收益(元)",   StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("归属母公司所有者的其他综合收益(元)",  "parentcincome",    null,   StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("七、每股收益",                "",                 null,   StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("  （一）基本每股收益(元)",       "basiceps",         "基本每股收益(元)",    StringConvertType.Digits,null, ColorConvertType.Enums),
                new FinancialHeadModel("  （二）稀释每股收益(元)",       "dilutedeps",       "稀释每股收益(元)",   StringConvertType.Digits,null, ColorConvertType.Enums)
            };
        }

        /// <summary>
        /// Adds columns for at most the first five statements, or none when the list is null. The
        /// base step runs afterwards.
        /// </summary>
        public override void InitData()
        {
            List<IncomeStatement> incomeStatements = SingletonManager<FinancialViewModel>.Instance(SingletonID).IncomeStatements;
            if (incomeStatements != null)
            {
                incomeStatements.Take(5).ToList().ForEach(data =>
                {
                    AddColumn(data);
                });
            }
            base.InitData();
        }

        /// <summary>
        /// Rebuilds the visible columns from the window starting at startIndex - 1. For example,
        /// startIndex 3 skips two statements and shows up to the next five, fewer near the end of
        /// the list.
        /// </summary>
        public override void MoveNext(int startIndex)
        {
            this.ClearData();
            SingletonManager<FinancialViewModel>.Instance(SingletonID).IncomeStatements.Skip(startIndex - 1).Take(5).ToList().ForEach(data =>
            {
                AddColumn(data);
            });
            base.MoveNext(startIndex);
        }

        /// <summary>
        /// A null list counts as 0, so the right arrow in FinancialGrid then never moves a page.
        /// </summary>
        public override int GetListCount()
        {
            return SingletonManager<FinancialViewModel>.Instance(SingletonID).IncomeStatements?.Count ?? 0;
        }
    }
}
