// Stand-in for AvalonEdit's HighlightedSection (ICSharpCode.AvalonEdit, not served): a coloured range of a line.
namespace ICSharpCode.AvalonEdit.Highlighting
{
    public class HighlightedSection
    {
        public int Offset { get; set; }

        public int Length { get; set; }

        public HighlightingColor Color { get; set; }
    }
}
