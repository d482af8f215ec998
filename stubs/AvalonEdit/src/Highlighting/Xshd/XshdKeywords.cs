// Stand-in for AvalonEdit's XshdKeywords (ICSharpCode.AvalonEdit, not served): words shown in one colour.
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    public class XshdKeywords : XshdElement
    {
        public XshdReference<XshdColor> ColorReference { get; set; }

        public IList<string> Words { get; } = new List<string>();
    }
}
