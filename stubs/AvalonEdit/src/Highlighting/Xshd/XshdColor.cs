// Stand-in for AvalonEdit's XshdColor (ICSharpCode.AvalonEdit, not served): a named colour of a syntax definition.
namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    public class XshdColor : XshdElement
    {
        public string Name { get; set; }
    }
}
