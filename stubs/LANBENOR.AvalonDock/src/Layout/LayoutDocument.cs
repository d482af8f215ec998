// Stand-in for LayoutDocument of the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): a document tab.
namespace LANBENOR.AvalonDock.Layout
{
    public class LayoutDocument : LayoutContent
    {
    }
}
