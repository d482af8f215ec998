/*
 * Routed event arguments with a Cancel flag that starts false and that handlers can set.
 */
using System.Windows;

namespace LANBENOR.Model
{
	public class CancelRoutedEventArgs : RoutedEventArgs
	{
		private bool _cancel;

		public CancelRoutedEventArgs(RoutedEvent routedEvent, object source)
			: base(routedEvent, source)
		{
		}
		public bool Cancel
		{
			get { return _cancel; }
			set { _cancel = value; }
		}
	}
}
