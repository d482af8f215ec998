/*
 * Routed event arguments that carry one typed result in Info, alongside the routed event and
 * source that the base constructor records.
 */
using System.Windows;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 带一个结果对象的路由事件参数
    /// </summary>
    public class FunctionEventArgs<T> : RoutedEventArgs
    {
        public FunctionEventArgs(RoutedEvent routedEvent, object source, T info) : base(routedEvent, source)
        {
            Info = info;
        }

        public T Info { get; set; }
    }
}
