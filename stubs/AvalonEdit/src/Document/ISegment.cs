// Stand-in for AvalonEdit's ISegment (ICSharpCode.AvalonEdit, not served): a range of a document.
namespace ICSharpCode.AvalonEdit.Document
{
    public interface ISegment
    {
        int Offset { get; }

        int Length { get; }

        int EndOffset { get; }
    }
}
