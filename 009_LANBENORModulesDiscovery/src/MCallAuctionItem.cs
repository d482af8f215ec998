using LANBENOR.Model;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 集合竞价板块下的个股，PlateCode 为所属板块
    /// </summary>
    public class MCallAuctionItem : IStock
    {
        public string SecCode { get; set; }

        public string StockCode { get; set; }

        public string StockName { get; set; }

        public string PlateCode { get; set; }
    }
}
