// Stand-in for AvalonEdit's CompletionList (ICSharpCode.AvalonEdit, not served): the entries of a completion window,
// shown filtered by the text typed so far; a chosen entry is asked for by InsertionRequested.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace ICSharpCode.AvalonEdit.CodeCompletion
{
    public class CompletionList : ContentControl
    {
        public CompletionList()
        {
            ListBox = new CompletionListBox { DisplayMemberPath = nameof(ICompletionData.Content) };
            ListBox.MouseDoubleClick += (s, e) => RequestInsertion(e);
            Content = ListBox;
            SelectItem(string.Empty);
        }

        public IList<ICompletionData> CompletionData { get; } = new ObservableCollection<ICompletionData>();

        public CompletionListBox ListBox { get; }

        public ICompletionData SelectedItem => ListBox.SelectedItem as ICompletionData;

        public event EventHandler InsertionRequested;

        public void RequestInsertion(EventArgs e)
        {
            InsertionRequested?.Invoke(this, e);
        }

        /// <summary>
        /// Shows the entries whose text contains the typed text (ignoring case) and selects the first.
        /// </summary>
        public void SelectItem(string text)
        {
            ListBox.ItemsSource = string.IsNullOrEmpty(text)
                ? CompletionData
                : CompletionData.Where(d => d.Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            if (ListBox.HasItems)
                ListBox.SelectedIndex = 0;
        }
    }
}
