/*
 * Supplies one AvalonEdit code-completion entry for the strategy editor: the same text is shown in
 * the list and inserted. Tips become the description, and there is no image and a fixed priority
 * of 0. On completion the entry replaces the completion segment together with the one character
 * just before it.
 */
using System;
using System.Windows.Media;
using LANBENOR.QuantCore;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.CodeCompletion;
using System.Windows;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// AutoComplete 完成类
    /// </summary>
    public class StrategyCompletionData : ICompletionData
    {
        private string _text;

        private string _tips;
        public StrategyCompletionData(string text, string tips=null)
        {
            this.Text = text;
            this._tips = tips;
        }

        public ImageSource Image
        {
            get { return null; }
        }

        public string Text
        {
            get { return _text; }
            private set
            {
                _text = value;
            }
        }

        public string Tips
        {
            get { return _tips; }
        }

        public object Content
        {
            get { return Text; }
        }

        public object Description
        {
            get { return Tips; }
        }

        public double Priority
        {
            get { return 0; }
        }

        public void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs)
        {
            // The start moves one character left and the length becomes the segment length plus
            // one. For a segment from offset 10 to 13, characters 9 through 12 are replaced.
            int _startOffset = completionSegment.Offset - 1 ;
            int _endOffset = completionSegment.EndOffset - _startOffset;
            AnchorSegment anchorSegment = new AnchorSegment(textArea.Document, _startOffset, _endOffset);
            // The replace goes through the document, so it becomes one edit in the editor's undo
            // history.
            textArea.Document.Replace(anchorSegment, this.Text);
        }
    }
}
