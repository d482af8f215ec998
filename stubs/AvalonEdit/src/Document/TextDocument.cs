// Stand-in for AvalonEdit's TextDocument (ICSharpCode.AvalonEdit, not served): the text of an editor, with the edits
// and line look-ups the project uses. Lines end at "\r\n", "\n" or "\r".
using System;
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Document
{
    public sealed class TextDocument
    {
        private string _text = string.Empty;

        public string Text
        {
            get { return _text; }
            set
            {
                // A null value becomes an empty string in this stub, unlike AvalonEdit, which
                // throws ArgumentNullException.
                _text = value ?? string.Empty;
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int TextLength => _text.Length;

        public int LineCount => LineStarts().Count;

        public event EventHandler TextChanged;

        public char GetCharAt(int offset) => _text[offset];

        public string GetText(int offset, int length) => _text.Substring(offset, length);

        public void Insert(int offset, string text) => Replace(offset, 0, text);

        public void Replace(ISegment segment, string text) => Replace(segment.Offset, segment.Length, text);

        public void Replace(int offset, int length, string text, OffsetChangeMappingType offsetChangeMappingType = OffsetChangeMappingType.Normal)
        {
            // The offsetChangeMappingType argument is ignored in this stub; in AvalonEdit it
            // controls how anchors and the caret move across the replaced text.
            Text = _text.Substring(0, offset) + (text ?? string.Empty) + _text.Substring(offset + length);
        }

        public DocumentLine GetLineByNumber(int number)
        {
            var starts = LineStarts();
            if (number < 1 || number > starts.Count)
                throw new ArgumentOutOfRangeException(nameof(number));
            int start = starts[number - 1];
            int end = number < starts.Count ? starts[number] : _text.Length;
            while (end > start && (_text[end - 1] == '\n' || _text[end - 1] == '\r') && (number < starts.Count))
                end--;
            return new DocumentLine(this, number, start, end - start);
        }

        public DocumentLine GetLineByOffset(int offset)
        {
            var starts = LineStarts();
            int number = 1;
            while (number < starts.Count && starts[number] <= offset)
                number++;
            return GetLineByNumber(number);
        }

        public TextLocation GetLocation(int offset)
        {
            var line = GetLineByOffset(offset);
            return new TextLocation(line.LineNumber, offset - line.Offset + 1);
        }

        private List<int> LineStarts()
        {
            var starts = new List<int> { 0 };
            for (int i = 0; i < _text.Length; i++)
            {
                if (_text[i] == '\r' && i + 1 < _text.Length && _text[i + 1] == '\n')
                    i++;
                if (_text[i] == '\n' || _text[i] == '\r')
                    starts.Add(i + 1);
            }
            return starts;
        }
    }
}
