/*
 * One seat row of the dragon-tiger list, filled by SetData from a department item.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 龙虎榜买卖席位（营业部）一行：由 LHBDepartmentItem 填充；金额原值为元，表格按万元显示
    /// </summary>
    public class MDepartmentItem : ViewModelBase
    {
        /// <summary>
        /// SetData doesn't set Rank; the caller assigns it.
        /// </summary>
        public int Rank { get; set; }

        public string BranchName { get; set; }

        public string BranchCode { get; set; }

        public string BuyAmount { get; set; }

        public string SoldAmount { get; set; }

        public string NetBuyAmount { get; set; }

        public void SetData(LHBDepartmentItem item)
        {
            BranchName = item.sDepartmentName;
            BranchCode = item.sDepartCode;
            // Amounts are divided by 10000 and shown with two decimals. For example, 1234567
            // becomes "123.46".
            BuyAmount = (item.dTotalBuyAmount / 10000).ToString("F2");
            SoldAmount = (item.dTotalSoldAmount / 10000).ToString("F2");
            NetBuyAmount = (item.dNetBuyAmount / 10000).ToString("F2");
        }
    }
}
