// Stand-in for AvalonEdit's XshdRuleSet (ICSharpCode.AvalonEdit, not served): a set of highlighting rules.
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    public class XshdRuleSet : XshdElement
    {
        public string Name { get; set; }

        public bool? IgnoreCase { get; set; }

        public IList<XshdElement> Elements { get; } = new List<XshdElement>();
    }
}
