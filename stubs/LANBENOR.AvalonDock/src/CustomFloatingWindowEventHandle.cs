// Stand-in for a delegate of the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): the application makes its own
// window for a content being floated.
namespace LANBENOR.AvalonDock
{
    public delegate void CustomFloatingWindowEventHandle(object sender, CustomFloatingWindowRoutedEventArgs e);
}
