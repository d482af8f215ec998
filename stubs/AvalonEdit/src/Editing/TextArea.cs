// Stand-in for AvalonEdit's TextArea (ICSharpCode.AvalonEdit, not served): holds the text view and the document and
// tells typed text before (TextEntering) and after (TextEntered) it is inserted.
using System.Windows.Controls;
using System.Windows.Input;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;

namespace ICSharpCode.AvalonEdit.Editing
{
    public class TextArea : ContentControl
    {
        internal TextArea(TextDocument document)
        {
            Document = document;
            TextView = new TextView { Document = document };
            Content = TextView;
            TextView.AddHandler(TextInputEvent, new TextCompositionEventHandler((s, e) => TextEntered?.Invoke(this, e)), true);
        }

        public TextDocument Document { get; }

        public TextView TextView { get; }

        public event TextCompositionEventHandler TextEntering;

        public event TextCompositionEventHandler TextEntered;

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            TextEntering?.Invoke(this, e);
            base.OnPreviewTextInput(e);
        }
    }
}
