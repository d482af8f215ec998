// Stand-in for LayoutContent of the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): a plain WPF object
// standing for one docked pane's content. Carries only what the project's code uses.
using System.Windows;

namespace LANBENOR.AvalonDock.Layout
{
    public abstract class LayoutContent : DependencyObject
    {
        /// <summary>
        /// Whether this pane is the active one.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
