using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// State attached to one bar beyond its prices: the chip distribution (CYQ) active at that bar.
    /// </summary>
    public class StockState
    {
        /// <summary>
        /// Price and volume pairs of the chip distribution at this bar; null until a chart fills it.
        /// </summary>
        public List<CYQItem> CYQActiveItems { get; set; }
    }
}
