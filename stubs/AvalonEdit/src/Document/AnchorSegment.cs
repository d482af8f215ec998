// Stand-in for AvalonEdit's AnchorSegment (ICSharpCode.AvalonEdit, not served): a range of a document. The stand-in
// keeps the offsets it was made with (it does not follow later edits).
namespace ICSharpCode.AvalonEdit.Document
{
    public sealed class AnchorSegment : ISegment
    {
        public AnchorSegment(TextDocument document, int offset, int length)
        {
            Offset = offset;
            Length = length;
        }

        public int Offset { get; }

        public int Length { get; }

        public int EndOffset => Offset + Length;
    }
}
