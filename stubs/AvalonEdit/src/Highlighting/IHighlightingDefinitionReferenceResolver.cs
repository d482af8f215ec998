// Stand-in for AvalonEdit's IHighlightingDefinitionReferenceResolver (ICSharpCode.AvalonEdit, not served).
namespace ICSharpCode.AvalonEdit.Highlighting
{
    public interface IHighlightingDefinitionReferenceResolver
    {
    }
}
