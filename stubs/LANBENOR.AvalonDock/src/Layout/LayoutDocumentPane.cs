// Stand-in for LayoutDocumentPane of the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): the tab group holding
// documents; one of them is the selected one.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Markup;

namespace LANBENOR.AvalonDock.Layout
{
    [ContentProperty("Children")]
    public class LayoutDocumentPane : LayoutElement
    {
        public LayoutDocumentPane()
        {
            Children.CollectionChanged += Children_CollectionChanged;
        }

        public ObservableCollection<LayoutContent> Children { get; } = new ObservableCollection<LayoutContent>();

        public int ChildrenCount => Children.Count;

        public LayoutContent SelectedContent => Children.FirstOrDefault(c => c.IsSelected);

        /// <summary>
        /// Deselects the siblings; when one of them was the active content, the newly selected one becomes active.
        /// </summary>
        internal void OnChildSelected(LayoutContent selected)
        {
            bool wasActive = false;
            foreach (var child in Children.Where(c => c != selected).ToList())
            {
                wasActive |= child.IsActive;
                child.IsSelected = false;
            }
            if (wasActive)
                selected.IsActive = true;
        }

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (LayoutContent old in e.OldItems)
                {
                    if (old.Parent == this)
                        old.Parent = null;
                }
            }
            if (e.NewItems != null)
            {
                foreach (LayoutContent added in e.NewItems)
                    added.Parent = this;
            }
            // As in AvalonDock, a pane that has children always shows one of them.
            if (Children.Count > 0 && SelectedContent == null)
                Children[0].IsSelected = true;
            RaisePropertyChanged(nameof(Children));
        }
    }
}
