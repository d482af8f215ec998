using System;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// One Level-2 order of the buy/sell order lists: price, volume (hands), amount, time text and the order index
    /// that keeps an order from being listed twice.
    /// </summary>
    public class L2TransOrderModel
    {
        public float Price { get; set; }

        public long OrderVolume { get; set; }

        /// <summary>
        /// The volume the order grids show.
        /// </summary>
        public long Volume => OrderVolume;

        public int OrderIndex { get; set; }

        public float PreClosePrice { get; set; }

        public DateTime Date { get; set; }

        public string Display { get; set; }

        public double Money { get; set; }
    }
}
