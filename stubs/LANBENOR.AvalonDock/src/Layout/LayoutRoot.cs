// Stand-in for LayoutRoot of the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): top of a dock layout.
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace LANBENOR.AvalonDock.Layout
{
    [ContentProperty("RootPanel")]
    public class LayoutRoot : LayoutElement
    {
        public LayoutPanel RootPanel { get; set; }

        /// <summary>
        /// Contents floated out into the fork's own windows (the stand-in makes none).
        /// </summary>
        public ObservableCollection<LayoutFloatingWindow> FloatingWindows { get; } = new ObservableCollection<LayoutFloatingWindow>();
    }
}
