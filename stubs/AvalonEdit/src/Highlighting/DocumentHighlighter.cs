// Stand-in for AvalonEdit's DocumentHighlighter (ICSharpCode.AvalonEdit, not served): colours the words of a line that
// are keywords of the highlighting (document offsets).
using System.Text.RegularExpressions;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    /// <summary>
    /// No span state passes between lines in this stub; AvalonEdit's highlighter carries open
    /// spans, such as multi-line comments, from one line to the next.
    /// </summary>
    public class DocumentHighlighter
    {
        private static readonly Regex Word = new Regex(@"\w+", RegexOptions.Compiled);
        private readonly TextDocument _document;
        private readonly IHighlightingDefinition _definition;

        public DocumentHighlighter(TextDocument document, IHighlightingDefinition definition)
        {
            _document = document;
            _definition = definition;
        }

        public HighlightedLine HighlightLine(int lineNumber)
        {
            var line = _document.GetLineByNumber(lineNumber);
            var result = new HighlightedLine();
            foreach (Match match in Word.Matches(_document.GetText(line.Offset, line.Length)))
            {
                var color = (_definition as KeywordHighlightingDefinition)?.GetColor(match.Value);
                if (color != null)
                    result.Sections.Add(new HighlightedSection { Offset = line.Offset + match.Index, Length = match.Length, Color = color });
            }
            return result;
        }
    }
}
