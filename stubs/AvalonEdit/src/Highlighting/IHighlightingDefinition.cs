// Stand-in for AvalonEdit's IHighlightingDefinition (ICSharpCode.AvalonEdit, not served): a loaded highlighting.
namespace ICSharpCode.AvalonEdit.Highlighting
{
    public interface IHighlightingDefinition
    {
    }
}
