/*
 * One stock under a call-auction row, usable as an IStock; PlateCode links it back to its row.
 */
using LANBENOR.Model;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 集合竞价板块下的个股，PlateCode 为所属板块
    /// </summary>
    public class MCallAuctionItem : IStock
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        public string SecCode { get; set; }

        public string StockCode { get; set; }

        public string StockName { get; set; }

        public string PlateCode { get; set; }
    }
}
