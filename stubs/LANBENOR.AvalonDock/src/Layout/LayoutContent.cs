// Stand-in for LayoutContent of the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): a plain WPF object
// standing for one docked pane's content. Carries only what the project's code uses.
using System;
using System.ComponentModel;
using System.Windows.Markup;

namespace LANBENOR.AvalonDock.Layout
{
    [ContentProperty("Content")]
    public abstract class LayoutContent : LayoutElement
    {
        private string _title;
        private object _content;
        private bool _isSelected;
        private bool _isActive;

        public string Title
        {
            get { return _title; }
            set { _title = value; RaisePropertyChanged(nameof(Title)); }
        }

        public string ContentId { get; set; }

        public object Content
        {
            get { return _content; }
            set { _content = value; RaisePropertyChanged(nameof(Content)); }
        }

        public bool CanClose { get; set; } = true;

        public bool CanFloat { get; set; } = true;

        /// <summary>
        /// Whether this content is the shown one of its pane; selecting it deselects its siblings.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                if (value)
                    (Parent as LayoutDocumentPane)?.OnChildSelected(this);
                else
                    IsActive = false;
                RaisePropertyChanged(nameof(IsSelected));
                IsSelectedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Whether this pane is the active one; an active content is also the selected one.
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (_isActive == value)
                    return;
                _isActive = value;
                if (value)
                    IsSelected = true;
                RaisePropertyChanged(nameof(IsActive));
                IsActiveChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler IsSelectedChanged;

        public event EventHandler IsActiveChanged;

        public event EventHandler<CancelEventArgs> Closing;

        public event EventHandler Closed;

        /// <summary>
        /// The pane's tab was pressed with the left button (raised by the pane view).
        /// </summary>
        public event EventHandler MouseLeftButtonDown;

        internal void RaiseMouseLeftButtonDown() => MouseLeftButtonDown?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Asks the Closing handlers; unless one cancels, leaves the pane and tells Closed.
        /// </summary>
        public void Close()
        {
            var args = new CancelEventArgs();
            Closing?.Invoke(this, args);
            if (args.Cancel)
                return;
            var pane = Parent as LayoutDocumentPane;
            bool wasActive = IsActive;
            pane?.Children.Remove(this);
            IsSelected = false;
            // As in AvalonDock, the tab shown next in the pane takes over the activation.
            if (wasActive && pane?.SelectedContent != null)
                pane.SelectedContent.IsActive = true;
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }
}
