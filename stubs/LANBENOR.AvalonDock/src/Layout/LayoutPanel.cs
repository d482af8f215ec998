// Stand-in for LayoutPanel of the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): holds panes side by side.
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace LANBENOR.AvalonDock.Layout
{
    [ContentProperty("Children")]
    public class LayoutPanel : LayoutElement
    {
        public ObservableCollection<ILayoutElement> Children { get; } = new ObservableCollection<ILayoutElement>();
    }
}
