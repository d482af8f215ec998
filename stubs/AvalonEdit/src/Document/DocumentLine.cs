// Stand-in for AvalonEdit's DocumentLine (ICSharpCode.AvalonEdit, not served): one line of a document (without its
// line break), as it was when asked for.
namespace ICSharpCode.AvalonEdit.Document
{
    public sealed class DocumentLine : ISegment
    {
        private readonly TextDocument _document;

        internal DocumentLine(TextDocument document, int lineNumber, int offset, int length)
        {
            _document = document;
            LineNumber = lineNumber;
            Offset = offset;
            Length = length;
        }

        public int LineNumber { get; }

        public int Offset { get; }

        public int Length { get; }

        public int EndOffset => Offset + Length;

        public DocumentLine PreviousLine => LineNumber > 1 ? _document.GetLineByNumber(LineNumber - 1) : null;

        public DocumentLine NextLine => LineNumber < _document.LineCount ? _document.GetLineByNumber(LineNumber + 1) : null;
    }
}
