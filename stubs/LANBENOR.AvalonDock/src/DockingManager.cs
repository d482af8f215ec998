// Stand-in for DockingManager of the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): a plain WPF element
// showing each document pane of its layout as a TabControl (no docking, dragging or floating windows of its own).
// A double click on a tab header floats that content through CreateCustomFloatingWindow, as the fork lets the
// application make its own floating window.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using LANBENOR.AvalonDock.Layout;

namespace LANBENOR.AvalonDock
{
    [ContentProperty("Layout")]
    public class DockingManager : FrameworkElement
    {
        private LayoutRoot _layout;
        private UIElement _view;

        public LayoutRoot Layout
        {
            get { return _layout; }
            set
            {
                _layout = value;
                SetView(_layout?.RootPanel == null ? null : BuildView(_layout.RootPanel));
            }
        }

        /// <summary>Raised for each floating window the docking manager makes itself.</summary>
        public event EventHandler FloatingWindowCreated;

        /// <summary>Raised so the application can make its own window for a content being floated.</summary>
        public event CustomFloatingWindowEventHandle CreateCustomFloatingWindow;

        /// <summary>Asked before floating; every handler must answer true.</summary>
        public event Func<bool> CanExecuteCreateCustomFloatingWindow;

        /// <summary>
        /// Takes the content out of its pane and hands it to the application's floating window.
        /// </summary>
        internal void Float(LayoutContent content)
        {
            if (!content.CanFloat || CreateCustomFloatingWindow == null)
                return;
            if (CanExecuteCreateCustomFloatingWindow != null
                && !CanExecuteCreateCustomFloatingWindow.GetInvocationList().Cast<Func<bool>>().All(f => f()))
                return;
            (content.Parent as LayoutDocumentPane)?.Children.Remove(content);
            content.IsSelected = false;
            CreateCustomFloatingWindow(this, new CustomFloatingWindowRoutedEventArgs(content.Content, content.Title, content.ContentId));
        }

        private UIElement BuildView(ILayoutElement element)
        {
            if (element is LayoutDocumentPane pane)
                return new DocumentPaneView(this, pane);
            var grid = new UniformGrid { Rows = 1 };
            if (element is LayoutPanel panel)
            {
                foreach (var child in panel.Children)
                {
                    if (child is LayoutElement layoutChild)
                        layoutChild.Parent = panel;
                    grid.Children.Add(BuildView(child));
                }
            }
            return grid;
        }

        private void SetView(UIElement view)
        {
            if (_view != null)
            {
                RemoveVisualChild(_view);
                RemoveLogicalChild(_view);
            }
            _view = view;
            if (_view != null)
            {
                AddLogicalChild(_view);
                AddVisualChild(_view);
            }
            InvalidateMeasure();
        }

        protected override int VisualChildrenCount => _view == null ? 0 : 1;

        protected override Visual GetVisualChild(int index) => _view;

        protected override Size MeasureOverride(Size availableSize)
        {
            if (_view == null)
                return new Size();
            _view.Measure(availableSize);
            return _view.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            _view?.Arrange(new Rect(finalSize));
            return finalSize;
        }
    }
}
