/*
 * Fills a financial grid with cash flow statement data. It defines the statement's rows and shows
 * up to five reports at a time from the CashFlows list of the FinancialViewModel singleton for
 * this SingletonID. InitHeader must run before any column is added, because the base class lays
 * out one grid row per RowHeader entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock
{
    public class CashFlowStrategy : DefaultFinacialDataStrategy
    {
        public CashFlowStrategy()
        {
            // The default model uses the same member path as the first data row, the operating
            // cash received from sales.
            DefalutModel = new FinancialHeadModel(" 销售商品、提供劳务收到的现金", "salegoodsservicerec");
        }

        public override void InitHeader()
        {
            // The base InitHeader does nothing, so RowHeader is defined entirely by the list
            // below.
            base.InitHeader();
            // List order sets each row index in AddColumn. Entries with no member path are section
            // titles and get empty cells.
            RowHeader = new List<FinancialHeadModel>() {
                new FinancialHeadModel("一、经营活动产生的现金流量"),
                new FinancialHeadModel("   销售商品、提供劳务收到的现金", "salegoodsservicerec"),
                new FinancialHeadModel("   收到的税费返还", "taxreturnrec"),
                new FinancialHeadModel("   收到其他与经营活动有关的现金", "otheroperaterec"),
                new FinancialHeadModel("经营活动现金流入小计", "sumoperateflowin"),
                new FinancialHeadModel("   购买商品、接受劳务支付的现金", "buygoodsservicepay"),
                new FinancialHeadModel("   支付给职工以及为职工支付的现金", "employeepay"),
                new FinancialHeadModel("   支付的各项税费", "taxpay"),
                new FinancialHeadModel("   支付其他与经营活动有关的现金", "otheroperatepay"),
                new FinancialHeadModel("经营活动现金流出小计", "sumoperateflowout"),
                new FinancialHeadModel("经营活动产生的现金流量净额", "netoperatecashflow"),
                new FinancialHeadModel("二、投资活动产生的现金流量："),
                new FinancialHeadModel("   收回投资收到的现金", "disposalinvrec"),
                new FinancialHeadModel("   取得投资收益收到的现金", "invincomerec"),
                new FinancialHeadModel("   收到其他与投资活动有关的现金", "otherinvrec"),
                new FinancialHeadModel("投资活动现金流入小计", "suminvflowin"),
                new FinancialHeadModel("   购建固定资产、无形资产和其他长期资产支付的现金", "buyfilassetpay"),
                new FinancialHeadModel("   投资支付的现金", "invpay"),
                new FinancialHeadModel("   取得子公司及其他营业单位支付的现金净额", "getsubsidiarypay"),
                new FinancialHeadModel("   支付其他与投资活动有关的现金", "otherinvpay"),
                new FinancialHeadModel("投资活动现金流出小计", "suminvflowout"),
                new FinancialHeadModel("投资活动产生的现金流量净额", "netinvcashflow"),
                new FinancialHeadModel("三、筹资活动产生的现金流量："),
                new FinancialHeadModel("   吸收投资收到的现金", "acceptinvrec"),
                new FinancialHeadModel("   取得借款收到的现金", "loanrec"),
                new FinancialHeadModel("   收到其他与筹资活动有关的现金", "otherfinarec"),
                new FinancialHeadModel("筹资活动现金流入小计", "sumfinaflowin"),
                new FinancialHeadModel("   偿还债务支付的现金", "repaydebtpay"),
                new FinancialHeadModel("   分配股利、利润或偿付利息支付的现金", "diviprofitorintpay"),
                new FinancialHeadModel("   支付其他与筹资活动有关的现金", "otherfinapay"),
                new FinancialHeadModel("筹资活动现金流出小计", "sumfinaflowout"),
                new FinancialHeadModel("筹资活动产生的现金流量净额", "netfinacashflow"),
                new FinancialHeadModel("四、汇率变动对现金及现金等价物的影响", "effectexchangerate", "汇率变动对现金及现金等价物的影响"),
                new FinancialHeadModel("五、现金及现金等价物净增加额", "nicashequi", "现金及现金等价物净增加额"),
                new FinancialHeadModel("   加:期初现金及现金等价物余额", "cashequibeginning", "期初现金及现金等价物余额"),
                new FinancialHeadModel("六、期末现金及现金等价物余额", "cashequiending", "期末现金及现金等价物余额")
            };
        }

        public override void InitData()
        {
            // A null list is skipped, so the grid then only gets its border.
            var list = SingletonManager<FinancialViewModel>.Instance(SingletonID).CashFlows;
            if (list != null)
            {
                // At most the first five reports become columns. Any report whose reportdate does
                // not parse is dropped, so fewer columns can appear.
                list.Take(5).ToList().ForEach(data => AddColumn(data));
            }
            // Runs after the columns are added, so the border drawing sees the finished grid.
            base.InitData();
        }

        public override void MoveNext(int startIndex)
        {
            ClearData();
            // startIndex is one-based. For example, startIndex 6 skips five reports and shows
            // reports 6 to 10, or fewer near the end of the list.
            var searchlist = SingletonManager<FinancialViewModel>.Instance(SingletonID).CashFlows.Skip(startIndex - 1).Take(5).ToList();
            searchlist.ForEach(mainIndicator => AddColumn(mainIndicator));
            // Redraws the border after the grid was cleared and refilled.
            base.MoveNext(startIndex);
        }

        public override int GetListCount()
        {
            var list = SingletonManager<FinancialViewModel>.Instance(SingletonID).CashFlows;
            // A null list counts as zero reports.
            return list?.Count ?? 0;

        }
    }
}
