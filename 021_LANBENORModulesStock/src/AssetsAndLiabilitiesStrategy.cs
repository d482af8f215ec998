/*
 * Builds the balance-sheet view of a financial table: a fixed list of row headers, each pairing a
 * Chinese line-item label with a data key, and a window of at most five data columns taken from
 * AssetsAndLiabilitiesRowsItems of the FinancialViewModel singleton chosen by SingletonID.
 * InitHeader supplies the rows, InitData adds the first five columns, MoveNext rebuilds the
 * columns for a later five-item window, and GetListCount reports how many items exist in total.
 * InitData and MoveNext add their columns before calling the base method, while InitHeader calls
 * the base first and then replaces RowHeader.
 */
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Modules.Stock
{
    public class AssetsAndLiabilitiesStrategy : DefaultFinacialDataStrategy
    {
        public AssetsAndLiabilitiesStrategy() : base()
        {
            // The default row is set to the monetaryfund key, the first data row under the 流动资产：
            // heading in the header list below.
            DefalutModel = new FinancialHeadModel(" 货币资金 ", "monetaryfund");
        }

        public override void InitHeader()
        {
            base.InitHeader();
            // Assigned after base.InitHeader, so this list replaces any RowHeader the base method
            // set. Row order follows list order. Five section headings, such as 流动资产：, carry an
            // empty key. Every subtotal and total row has a key starting with sum. Indentation
            // lives only in the leading spaces of each label. Where a third argument is given, it
            // is the bare item name without the 其中： prefix or padding.
            RowHeader = new List<FinancialHeadModel>()
            {
                new FinancialHeadModel("流动资产：",""),
                    new FinancialHeadModel("   货币资金 ","monetaryfund"),
                    new FinancialHeadModel("   应收票据及应收账款 ","totalrec"),
                    new FinancialHeadModel("   其中：应收票据","billrec","应收票据"),
                    new FinancialHeadModel("             应收账款 ","accountrec","应收账款"),
                    new FinancialHeadModel("   预付款项","advancepay"),
                    new FinancialHeadModel("   其他应收款 ","otherrec"),
                    new FinancialHeadModel("   其中：应收利息","interestrec","应收利息"),
                    new FinancialHeadModel("             应收股利","dividendrec","应收股利"),
                    new FinancialHeadModel("   存货","inventory"),
                    new FinancialHeadModel("   一年内到期的非流动资产","nonlassetoneyear"),
                    new FinancialHeadModel("   其他流动资产 ","otherlasset"),
                    new FinancialHeadModel("流动资产合计","sumlasset"),
                    new FinancialHeadModel("非流动资产：",""),
                    new FinancialHeadModel("   可供出售金融资产","saleablefasset"),
                    new FinancialHeadModel("   持有至到期投资","heldmaturityinv"),
                    new FinancialHeadModel("   长期应收款","ltrec"),
                    new FinancialHeadModel("   长期股权投资","ltequityinv"),
                    new FinancialHeadModel("   固定资产","fixedasset"),
                    new FinancialHeadModel("   在建工程","constructionprogress"),
                    new FinancialHeadModel("   无形资产","intangibleasset"),
                    new FinancialHeadModel("   开发支出","developexp"),
                    new FinancialHeadModel("   商誉","goodwill"),
                    new FinancialHeadModel("   长期待摊费用","ltdeferasset"),
                    new FinancialHeadModel("   递延所得税资产","deferincometaxasset"),
                    new FinancialHeadModel("非流动资产合计","sumnonlasset"),
                    new FinancialHeadModel("资产合计","sumasset"),
                    new FinancialHeadModel("流动负债：",""),
                    new FinancialHeadModel("   短期借款","stborrow"),
                    new FinancialHeadModel("   交易性金融负债","tradefliab"),
                    new FinancialHeadModel("   应付票据","billpay"),
                    new FinancialHeadModel("   应付账款","accountpay"),
                    new FinancialHeadModel("   预收款项 ","advancereceive"),
                    new FinancialHeadModel("   应付职工薪酬 ","salarypay"),
                    new FinancialHeadModel("   应交税费 ","taxpay"),
                    new FinancialHeadModel("   其他应付款 ","otherpay"),
                    new FinancialHeadModel("   其中：应付利息","interestpay"),
                    new FinancialHeadModel("             应付股利","dividendpay","应付股利"),
                    new FinancialHeadModel("   一年内到期的非流动负债","nonlliaboneyear"),
                    new FinancialHeadModel("流动负债合计","sumlliab"),
                    new FinancialHeadModel("非流动负债：",""),
                    new FinancialHeadModel("   长期借款","ltborrow"),
                    new FinancialHeadModel("   应付债券","bondpay"),
                    new FinancialHeadModel("   长期应付款","ltaccountpay"),
                    new FinancialHeadModel("   预计负债 ","anticipateliab"),
                    new FinancialHeadModel("   递延所得税负债","deferincometaxliab"),
                    new FinancialHeadModel("非流动负债合计 ","sumnonlliab"),
                    new FinancialHeadModel("负债合计","sumliab"),
                    new FinancialHeadModel("所有者权益：",""),
                    new FinancialHeadModel("   股本 ","sharecapital"),
                    new FinancialHeadModel("   资本公积 ","capitalreserve"),
                    new FinancialHeadModel("   盈余公积 ","surplusreserve"),
                    new FinancialHeadModel("   未分配利润","retainedearning"),
                    new FinancialHeadModel("归属于母公司所有者权益合计 ","sumparentequity"),
                    new FinancialHeadModel("   少数股东权益","minorityequity"),
                    new FinancialHeadModel("所有者权益合计","sumshequity"),
                    new FinancialHeadModel("负债和所有者权益总计","sumliabshequity"),
            };
        }


        public override void InitData()
        {
            // The singleton is looked up by SingletonID in each method rather than kept in a
            // field, so every call reads the list currently held by the view model.
            var viewModel = SingletonManager<FinancialViewModel>.Instance(SingletonID);
            var datalist = viewModel.AssetsAndLiabilitiesRowsItems;
            if (datalist != null)
            {
                // Adds at most five columns in list order. With 12 items only items 0 to 4 appear,
                // and with 3 items all three do. A null list adds no columns, but base.InitData
                // still runs.
                datalist.Take(5).ToList().ForEach(data =>
                {
                    AddColumn(data);
                });
            }
            base.InitData();
        }

        public override void MoveNext(int startIndex)
        {
            // Runs before any AddColumn, so the columns added below make up the new window.
            ClearData();
            var viewModel = SingletonManager<FinancialViewModel>.Instance(SingletonID);
            var datalist = viewModel.AssetsAndLiabilitiesRowsItems;
            // startIndex is 1-based: 1 shows items 0 to 4 and 6 shows items 5 to 9. Near the end
            // fewer than five are added, for example 8 items with startIndex 6 gives items 5 to 7.
            // A startIndex of 0 or less behaves like 1, because Skip with a non-positive count
            // skips nothing.
            datalist.Skip(startIndex - 1).Take(5).ToList().ForEach(data =>
            {
                AddColumn(data);
            });
            base.MoveNext(startIndex);

        }

        public override int GetListCount()
        {
            var viewModel = SingletonManager<FinancialViewModel>.Instance(SingletonID);
            // A null list counts as 0, which is the same case in which InitData adds no columns.
            return viewModel.AssetsAndLiabilitiesRowsItems?.Count ?? 0;
        }
    }
}
