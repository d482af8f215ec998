// Stand-in for AvalonEdit's CompletionListBox (ICSharpCode.AvalonEdit, not served): the list box of a completion list.
using System.Windows.Controls;

namespace ICSharpCode.AvalonEdit.CodeCompletion
{
    public class CompletionListBox : ListBox
    {
    }
}
