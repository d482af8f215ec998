/*
 * Builds AvalonEdit foldings by scanning the whole document once and pairing opening and closing
 * braces with a stack. A pair becomes a folding only when a line break lies between the two
 * braces. The brace characters can be changed through the two properties.
 */
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Folding;
using System.Collections.Generic;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// 按成对的大括号折叠代码（AvalonEdit 自身不带此策略）
    /// </summary>
    public class BraceFoldingStrategy : AbstractFoldingStrategy
    {
        public char OpeningBrace { get; set; } = '{';

        public char ClosingBrace { get; set; } = '}';

        public override IEnumerable<NewFolding> CreateNewFoldings(TextDocument document, out int firstErrorOffset)
        {
            // This strategy never reports a parse error, so the error offset is always -1.
            firstErrorOffset = -1;
            var foldings = new List<NewFolding>();
            var starts = new Stack<int>();
            int lastNewLine = 0;
            for (int i = 0; i < document.TextLength; i++)
            {
                char c = document.GetCharAt(i);
                if (c == OpeningBrace)
                {
                    starts.Push(i);
                }
                else if (c == ClosingBrace && starts.Count > 0)
                {
                    int start = starts.Pop();
                    // Only braces on different lines fold.
                    if (start < lastNewLine)
                    {
                        // The folding runs from the opening brace through the closing one.
                        // Example: for "{\n}" the braces sit at 0 and 2, the newline at 1 sets
                        // lastNewLine to 2, and 0 < 2 gives a folding of 0 to 3.
                        foldings.Add(new NewFolding(start, i + 1));
                    }
                }
                else if (c == '\n' || c == '\r')
                {
                    // Offset just after the latest line break; for "\r\n" both characters set it,
                    // and it ends up after the "\n".
                    lastNewLine = i + 1;
                }
            }
            // Inner pairs close first and are added before the pair that encloses them, so the
            // list is reordered by start offset before it is returned.
            foldings.Sort((a, b) => a.StartOffset.CompareTo(b.StartOffset));
            return foldings;
        }
    }
}
