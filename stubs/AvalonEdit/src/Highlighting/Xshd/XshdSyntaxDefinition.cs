// Stand-in for AvalonEdit's XshdSyntaxDefinition (ICSharpCode.AvalonEdit, not served): a loaded syntax definition.
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    public class XshdSyntaxDefinition
    {
        public string Name { get; set; }

        public IList<XshdElement> Elements { get; } = new List<XshdElement>();
    }
}
