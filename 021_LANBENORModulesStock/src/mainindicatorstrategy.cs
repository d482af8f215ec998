/*
 * Main-indicator strategy for FinancialGrid. It defines the indicator rows, formatting per-share
 * earnings to four decimals and growth rates as percents with percent-based colouring. It adds one
 * data column per MainIndicatorRowsItem from the FinancialViewModel shared under SingletonID.
 * Paging and counting work the same way as in the other strategies: five columns at a time, with
 * the window chosen by MoveNext.
 */
namespace LANBENOR.Modules.Stock
{
    using System.Collections.Generic;
    using System.Linq;
    using LANBENOR.Model;
    using LANBENOR.Model.HttpModel;
    using LANBENOR.Utility;

    /// <summary>
    /// 主要指标
    /// </summary>
    public class MainIndicatorStrategy : DefaultFinacialDataStrategy
    {
        public MainIndicatorStrategy()
        {
            // Uses the same values as the first row of InitHeader. FinancialGrid.Init selects it
            // and Title falls back to it.
            DefalutModel = new FinancialHeadModel("基本每股收益（元）", "epsjb", null, StringConvertType.DecimalPoints, "F4",ColorConvertType.Enums);
        }

        /// <summary>
        /// Row order here is the grid's row order. Every entry has a member path, so each one
        /// becomes a selectable radio button in SetRowHead.
        /// </summary>
        public override void InitHeader()
        {
            base.InitHeader();
            RowHeader = new List<FinancialHeadModel>
            {
                new FinancialHeadModel("基本每股收益（元）", "epsjb", null, StringConvertType.DecimalPoints, "F4",ColorConvertType.Enums),
                new FinancialHeadModel("扣非每股收益（元）", "epskcjb", null, StringConvertType.DecimalPoints, "F4",ColorConvertType.Enums),
                new FinancialHeadModel("归母净利润（元）", "parentnetprofit", null, StringConvertType.Digits, null, ColorConvertType.Enums),
                new FinancialHeadModel("归母净利润同比增长率", "sjltz", null, StringConvertType.Percents, null,ColorConvertType.Percent),
                new FinancialHeadModel("扣非净利润同比增长率", "sjlktz", null, StringConvertType.Percents, null,ColorConvertType.Percent),
                new FinancialHeadModel("营业收入（元）", "operatereve", null, StringConvertType.Digits, null, ColorConvertType.Enums),
                new FinancialHeadModel("营收同比增长率", "ystz", null, StringConvertType.Percents, null,ColorConvertType.Percent),
                new FinancialHeadModel("净资产收益率", "roejq", null, StringConvertType.Percents,null, ColorConvertType.Enums),
                new FinancialHeadModel("总资产收益率", "roa", null, StringConvertType.Percents, null, ColorConvertType.Enums),
                new FinancialHeadModel("每股净资产（元）", "bps", null, StringConvertType.Digits, null, ColorConvertType.Enums),
                new FinancialHeadModel("每股资本公积（元）", "mgzbgj", null, StringConvertType.Digits, null, ColorConvertType.Enums),
                new FinancialHeadModel("每股未分配利润（元）", "mgwfplr", null, StringConvertType.Digits, null, ColorConvertType.Enums),
                new FinancialHeadModel("每股经营现金流（元）", "mgjyxjje", null, StringConvertType.Digits, null, ColorConvertType.Enums),
                new FinancialHeadModel("毛利率", "xsmll", null, StringConvertType.Percents,null, ColorConvertType.Enums),
                new FinancialHeadModel("净利率", "xsjll", null, StringConvertType.Percents,null, ColorConvertType.Enums),
                new FinancialHeadModel("流动比率", "ld", null, StringConvertType.Digits, null, ColorConvertType.Enums),
                new FinancialHeadModel("速动比率", "sd", null, StringConvertType.Digits, null, ColorConvertType.Enums),
                new FinancialHeadModel("资产负债率", "zcfzl", null, StringConvertType.Percents,null, ColorConvertType.Enums),
                new FinancialHeadModel("权益乘数", "qycs", null, StringConvertType.Digits, null, ColorConvertType.Enums),
                new FinancialHeadModel("产权比率","cqbl", null, StringConvertType.Digits, null, ColorConvertType.Enums),
                new FinancialHeadModel("总资产周转率","toazzl", null, StringConvertType.Digits, null, ColorConvertType.Enums),
                new FinancialHeadModel("存货周转率","chzzl", null, StringConvertType.Digits, null, ColorConvertType.Enums),
                new FinancialHeadModel("应收账款周转率","yszkzzl", null, StringConvertType.Digits, null, ColorConvertType.Enums),
            };
        }

        /// <summary>
        /// Shows at most the first five indicator items, or none when the list is null, before the
        /// base step.
        /// </summary>
        public override void InitData()
        {
            List<MainIndicatorRowsItem> mains = SingletonManager<FinancialViewModel>.Instance(SingletonID).MainIndicatorRowsItems;
            if (mains != null)
            {
                mains.Take(5).ToList().ForEach(mainIndicator =>
                {
                    AddColumn(mainIndicator);
                });
            }
            base.InitData();
        }

        /// <summary>
        /// Clears the columns, then adds up to five items starting at startIndex - 1. For example,
        /// startIndex 2 skips one item.
        /// </summary>
        public override void MoveNext(int startIndex)
        {
            this.ClearData();
            SingletonManager<FinancialViewModel>.Instance(SingletonID).MainIndicatorRowsItems.Skip(startIndex - 1).Take(5).ToList().ForEach(mainIndicator =>
            {
                AddColumn(mainIndicator);
            });
            base.MoveNext(startIndex);
        }

        /// <summary>
        /// The loaded item count, or 0 for a null list. OnRightMove compares it with Index+5 to
        /// decide whether to page.
        /// </summary>
        public override int GetListCount()
        {
            return SingletonManager<FinancialViewModel>.Instance(SingletonID).MainIndicatorRowsItems?.Count ?? 0;
        }
    }
}
