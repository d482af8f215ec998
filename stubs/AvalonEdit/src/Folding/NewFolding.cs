// Stand-in for AvalonEdit's NewFolding (ICSharpCode.AvalonEdit, not served): a foldable range a folding strategy found.
namespace ICSharpCode.AvalonEdit.Folding
{
    public class NewFolding
    {
        public NewFolding(int start, int end)
        {
            StartOffset = start;
            EndOffset = end;
        }

        public int StartOffset { get; set; }

        public int EndOffset { get; set; }
    }
}
