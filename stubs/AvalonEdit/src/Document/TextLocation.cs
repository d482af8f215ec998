// Stand-in for AvalonEdit's TextLocation (ICSharpCode.AvalonEdit, not served): a line and column, both from 1.
namespace ICSharpCode.AvalonEdit.Document
{
    public struct TextLocation
    {
        public TextLocation(int line, int column)
        {
            Line = line;
            Column = column;
        }

        public int Line { get; }

        public int Column { get; }
    }
}
