// Stand-in for LayoutFloatingWindow of the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): layout of a
// floated window, listing what it holds.
using System.Collections.Generic;

namespace LANBENOR.AvalonDock.Layout
{
    public abstract class LayoutFloatingWindow : LayoutElement
    {
        public abstract IEnumerable<ILayoutElement> Children { get; }
    }
}
