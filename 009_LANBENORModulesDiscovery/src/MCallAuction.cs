/*
 * One row of the call-auction list, usable as an IStock, with a list of the stocks under it.
 */
using LANBENOR.Model;
using System.Collections.Generic;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 集合竞价列表的一行（板块或个股），Items 为其下个股
    /// </summary>
    public class MCallAuction : IStock
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        public string SecCode { get; set; }

        public string StockCode { get; set; }

        public string StockName { get; set; }

        public List<MCallAuctionItem> Items { get; set; }
    }
}
