using LANBENOR.Model;
using System.Collections.Generic;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// One Level-2 price level of the order queue: title (买一/卖一…), price, volume, order count and the queued orders.
    /// </summary>
    public class QuoteL2GearModel
    {
        public string Title { get; set; }

        public float Price { get; set; }

        public long OrderVolume { get; set; }

        public int OrderCount { get; set; }

        public int Digit { get; set; }

        public float PreClosePrice { get; set; }

        public List<OrderInfo> DetailQueue { get; set; }
    }
}
