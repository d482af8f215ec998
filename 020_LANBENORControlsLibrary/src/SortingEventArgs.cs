/*
 * Routed event data naming the sort member and whether the sort is ascending, both fixed at
 * construction, with a matching handler delegate.
 */
using System.Windows;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 策略行情表排序事件参数：排序字段和方向
    /// </summary>
    public class SortingEventArgs : RoutedEventArgs
    {
        public SortingEventArgs(RoutedEvent routedEvent, object source, string sortMemberPath, bool isAscending) : base(routedEvent, source)
        {
            SortMemberPath = sortMemberPath;
            IsAscending = isAscending;
        }

        public string SortMemberPath { get; }

        public bool IsAscending { get; }
    }

    public delegate void SortingEventHandler(object sender, SortingEventArgs e);
}
