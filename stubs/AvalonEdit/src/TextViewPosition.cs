// Stand-in for AvalonEdit's TextViewPosition (ICSharpCode.AvalonEdit, not served): a position in the shown text.
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit
{
    public struct TextViewPosition
    {
        public TextViewPosition(TextLocation location)
        {
            Location = location;
        }

        public TextLocation Location { get; }
    }
}
