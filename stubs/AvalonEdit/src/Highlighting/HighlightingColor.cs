// Stand-in for AvalonEdit's HighlightingColor (ICSharpCode.AvalonEdit, not served): a named colour of a definition.
namespace ICSharpCode.AvalonEdit.Highlighting
{
    public class HighlightingColor
    {
        public string Name { get; set; }
    }
}
