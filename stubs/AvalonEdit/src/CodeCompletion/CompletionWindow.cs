// Stand-in for AvalonEdit's CompletionWindow (ICSharpCode.AvalonEdit, not served): a small window under the caret
// listing completions. Typing filters it; Enter or Tab inserts the selected entry, Escape closes, Up/Down move.
using System;
using System.Windows;
using System.Windows.Input;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit.CodeCompletion
{
    public class CompletionWindow : Window
    {
        private readonly TextArea _textArea;

        public CompletionWindow(TextArea textArea)
        {
            _textArea = textArea;
            StartOffset = EndOffset = textArea.TextView.CaretIndex;
            CompletionList = new CompletionList();
            Content = CompletionList;
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            ShowActivated = false;
            SizeToContent = SizeToContent.WidthAndHeight;
            MaxHeight = 300;
            Owner = Window.GetWindow(textArea);
            var caret = textArea.TextView.GetRectFromCharacterIndex(StartOffset);
            if (PresentationSource.FromVisual(textArea.TextView) != null)
            {
                var screen = textArea.TextView.PointToScreen(caret.BottomLeft);
                Left = screen.X;
                Top = screen.Y;
            }
            CompletionList.InsertionRequested += CompletionList_InsertionRequested;
            textArea.Document.TextChanged += Document_TextChanged;
            textArea.PreviewKeyDown += TextArea_PreviewKeyDown;
            Closed += (s, e) =>
            {
                textArea.Document.TextChanged -= Document_TextChanged;
                textArea.PreviewKeyDown -= TextArea_PreviewKeyDown;
            };
        }

        public CompletionList CompletionList { get; }

        public int StartOffset { get; set; }

        public int EndOffset { get; set; }

        private void Document_TextChanged(object sender, EventArgs e)
        {
            EndOffset = _textArea.TextView.CaretIndex;
            if (EndOffset < StartOffset || EndOffset > _textArea.Document.TextLength)
            {
                Close();
                return;
            }
            CompletionList.SelectItem(_textArea.Document.GetText(StartOffset, EndOffset - StartOffset));
        }

        private void TextArea_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var list = CompletionList.ListBox;
            // Only Enter, Tab, Escape, Up and Down are handled in this stub. In AvalonEdit, the
            // completion list also moves the selection on PageUp, PageDown, Home and End.
            switch (e.Key)
            {
                case Key.Enter:
                case Key.Tab:
                    CompletionList.RequestInsertion(e);
                    e.Handled = true;
                    break;
                case Key.Escape:
                    Close();
                    e.Handled = true;
                    break;
                case Key.Down:
                    list.SelectedIndex = Math.Min(list.SelectedIndex + 1, list.Items.Count - 1);
                    e.Handled = true;
                    break;
                case Key.Up:
                    list.SelectedIndex = Math.Max(list.SelectedIndex - 1, 0);
                    e.Handled = true;
                    break;
            }
        }

        private void CompletionList_InsertionRequested(object sender, EventArgs e)
        {
            var item = CompletionList.SelectedItem;
            Close();
            item?.Complete(_textArea, new AnchorSegment(_textArea.Document, StartOffset, EndOffset - StartOffset), e);
        }
    }
}
