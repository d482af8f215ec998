using LANBENOR.Model;
using System.Collections.Generic;
using System.Windows;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// SelectItemsEventArgs.
    /// </summary>
    public class SelectItemsEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Items.
        /// </summary>
        public IList<ChartItem> Items { get; set; }

        /// <summary>
        /// Left.
        /// </summary>
        public Point Left { get; set; }

        /// <summary>
        /// Right.
        /// </summary>
        public Point Right { get; set; }
    }
}
