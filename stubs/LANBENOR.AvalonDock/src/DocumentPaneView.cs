// Part of the stand-in for the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): shows one LayoutDocumentPane
// as a TabControl kept in step with the pane's children and their Title, Content, IsSelected and IsActive.
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using LANBENOR.AvalonDock.Layout;

namespace LANBENOR.AvalonDock
{
    internal class DocumentPaneView : TabControl
    {
        private readonly DockingManager _manager;

        public DocumentPaneView(DockingManager manager, LayoutDocumentPane pane)
        {
            _manager = manager;
            for (int i = 0; i < pane.Children.Count; i++)
                AddTab(pane.Children[i], i);
            pane.Children.CollectionChanged += Children_CollectionChanged;
        }

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var children = (System.Collections.Generic.IList<LayoutContent>)sender;
            foreach (var tab in Items.OfType<TabItem>().Where(t => !children.Contains((LayoutContent)t.Tag)).ToList())
            {
                BindingOperations.ClearAllBindings(tab);
                tab.Content = null;
                Items.Remove(tab);
            }
            for (int i = 0; i < children.Count; i++)
            {
                if (!Items.OfType<TabItem>().Any(t => t.Tag == children[i]))
                    AddTab(children[i], i);
            }
        }

        private void AddTab(LayoutContent content, int index)
        {
            var title = new TextBlock();
            title.SetBinding(TextBlock.TextProperty, new Binding(nameof(LayoutContent.Title)) { Source = content });
            var close = new Button
            {
                Content = "×",
                Margin = new Thickness(4, 0, 0, 0),
                Visibility = content.CanClose ? Visibility.Visible : Visibility.Collapsed,
            };
            close.Click += (s, e) => content.Close();
            var header = new StackPanel { Orientation = Orientation.Horizontal };
            header.Children.Add(title);
            header.Children.Add(close);
            header.MouseLeftButtonDown += (s, e) =>
            {
                if (e.ClickCount == 2)
                    _manager.Float(content);
            };
            var tab = new TabItem { Header = header, Tag = content };
            tab.SetBinding(ContentControl.ContentProperty, new Binding(nameof(LayoutContent.Content)) { Source = content });
            tab.SetBinding(TabItem.IsSelectedProperty, new Binding(nameof(LayoutContent.IsSelected)) { Source = content, Mode = BindingMode.TwoWay });
            tab.PreviewMouseLeftButtonDown += (s, e) => { content.IsActive = true; content.RaiseMouseLeftButtonDown(); };
            Items.Insert(index, tab);
        }
    }
}
