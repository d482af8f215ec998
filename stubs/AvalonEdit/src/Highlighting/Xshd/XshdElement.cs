// Stand-in for AvalonEdit's XshdElement (ICSharpCode.AvalonEdit, not served): an element of a syntax definition file.
namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    public abstract class XshdElement
    {
    }
}
