/*
 * Routed-event arguments that add a settable Cancel flag, which any handler along the event's
 * route can change.
 */
using System.Windows;



namespace LANBENOR.DataCenter

{
    public class PluginOperEventArgs : RoutedEventArgs
    {

        #region Constracture
        public PluginOperEventArgs()
        {
        }

        /// <summary>
        /// Cancel starts as false unless the caller passes true; the base constructor stores the
        /// routed event and its source.
        /// </summary>
        public PluginOperEventArgs(RoutedEvent routedEvent, object source, bool cancel = false)

        : base(routedEvent, source)

        {

            Cancel = cancel;

        } 
        #endregion

        public bool Cancel { get; set; }
    }

}
