// Stand-in for ILayoutElement of the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): any node of a dock layout.
namespace LANBENOR.AvalonDock.Layout
{
    public interface ILayoutElement
    {
    }
}
