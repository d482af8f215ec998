/*
 * Routed event arguments carrying a list of BuySellPoints entries, which is read and replaced
 * through the Items property.
 */
using System.Collections.Generic;
using System.Windows;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 定位坐标元素事件
    /// </summary>
    public class DrawBuySellEventArgs : RoutedEventArgs
    {
        IList<BuySellPoints> _items;
        public DrawBuySellEventArgs()
        {

        }
        public IList<BuySellPoints> Items { get => _items; set => _items = value; }
    }
}
