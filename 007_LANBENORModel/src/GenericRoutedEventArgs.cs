/*
 * Wraps a typed Value and an untyped Tag in WPF RoutedEventArgs; the two-argument constructor also
 * sets RoutedEvent, so the args can be raised directly.
 */
using System.Windows;

namespace LANBENOR.Model
{
    // <summary>
    // 泛型的RoutedEventArgs，便于在路由时传递泛型数据。
    // </summary>
    public class GenericRoutedEventArgs<T> : RoutedEventArgs
    {
        public T Value { get; set; }

        public GenericRoutedEventArgs()
        { }

        public GenericRoutedEventArgs(T data)
        {
            Value = data;
        }

        public GenericRoutedEventArgs(T data, RoutedEvent routedEvent)
            : this(data)
        {
            RoutedEvent = routedEvent;
        }

        public object Tag { get; set; }
    }

}
