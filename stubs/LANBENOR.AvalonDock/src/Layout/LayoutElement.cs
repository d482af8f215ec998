// Stand-in for LayoutElement of the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): base of the layout nodes,
// knowing its parent and telling property changes (so the stand-in DockingManager can show them).
using System.ComponentModel;
using System.Windows;

namespace LANBENOR.AvalonDock.Layout
{
    public abstract class LayoutElement : DependencyObject, ILayoutElement, INotifyPropertyChanged
    {
        public ILayoutElement Parent { get; internal set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
