/*
 * Holds one price point's volume and the brush used to draw it.
 */
using System.Windows.Media;

namespace LANBENOR.Modules.Stock.Model
{
    public class ChipChartItem
    {
        public double Price { get; set; }
        public double Volumn { get; set; }
        public Brush Brush { get; set; }
    }
}
