// Stand-in for AvalonEdit's TextView (ICSharpCode.AvalonEdit, not served): here a plain WPF TextBox showing the
// document (no rendering engine); the current-line look is only kept.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Rendering
{
    public class TextView : TextBox
    {
        internal TextView()
        {
            AcceptsReturn = true;
            AcceptsTab = true;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            FontFamily = new FontFamily("Consolas");
        }

        internal TextDocument Document { get; set; }

        public Brush CurrentLineBackground { get; set; }

        public Pen CurrentLineBorder { get; set; }

        public Vector ScrollOffset => new Vector(HorizontalOffset, VerticalOffset);

        /// <summary>
        /// The text position at a point given in document coordinates (view position plus ScrollOffset); null past the
        /// text.
        /// </summary>
        public TextViewPosition? GetPositionFloor(Point visualPosition)
        {
            int offset = GetCharacterIndexFromPoint(visualPosition - ScrollOffset, false);
            if (offset < 0 || Document == null)
                return null;
            return new TextViewPosition(Document.GetLocation(offset));
        }
    }
}
