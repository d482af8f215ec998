// Stand-in for AvalonEdit's XshdReference<T> (ICSharpCode.AvalonEdit, not served): a reference by name to an element.
namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    public struct XshdReference<T> where T : XshdElement
    {
        public XshdReference(string referencedDefinition, string referencedElement)
        {
            ReferencedDefinition = referencedDefinition;
            ReferencedElement = referencedElement;
        }

        public string ReferencedDefinition { get; }

        public string ReferencedElement { get; }
    }
}
