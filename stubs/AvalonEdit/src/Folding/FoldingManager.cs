// Stand-in for AvalonEdit's FoldingManager (ICSharpCode.AvalonEdit, not served): keeps the foldable ranges of a text
// area. The stand-in editor shows no folding margin, so nothing is collapsed.
using System.Collections.Generic;
using System.Linq;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit.Folding
{
    public class FoldingManager
    {
        private List<NewFolding> _foldings = new List<NewFolding>();

        private FoldingManager()
        {
        }

        public static FoldingManager Install(TextArea textArea) => new FoldingManager();

        public void UpdateFoldings(IEnumerable<NewFolding> newFoldings, int firstErrorOffset)
        {
            _foldings = newFoldings.OrderBy(f => f.StartOffset).ToList();
        }
    }
}
