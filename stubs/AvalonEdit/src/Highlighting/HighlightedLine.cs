// Stand-in for AvalonEdit's HighlightedLine (ICSharpCode.AvalonEdit, not served): the coloured ranges of one line.
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    public class HighlightedLine
    {
        public IList<HighlightedSection> Sections { get; } = new List<HighlightedSection>();
    }
}
