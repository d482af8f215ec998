using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 可展开的文字块：按 MaxHeight 截断显示 AIText（截断方式 TextTrimming），单击展开全文，再单击收回
    /// </summary>
    public class AITextBlockExpander : ContentControl
    {
        private readonly TextBlock _text = new TextBlock();
        private double _collapsedMaxHeight = double.PositiveInfinity;
        private bool _expanded;

        public AITextBlockExpander()
        {
            Content = _text;
            Cursor = Cursors.Hand;
            ToolTip = null;
            MouseLeftButtonUp += (s, e) => Toggle();
        }

        /// <summary>显示的文字</summary>
        public string AIText
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        public TextTrimming TextTrimming
        {
            get { return _text.TextTrimming; }
            set { _text.TextTrimming = value; }
        }

        public TextWrapping TextWrapping
        {
            get { return _text.TextWrapping; }
            set { _text.TextWrapping = value; }
        }

        /// <summary>是否展开了全文</summary>
        public bool IsExpanded => _expanded;

        private void Toggle()
        {
            if (!_expanded)
            {
                _collapsedMaxHeight = MaxHeight;
                MaxHeight = double.PositiveInfinity;
                _expanded = true;
            }
            else
            {
                MaxHeight = _collapsedMaxHeight;
                _expanded = false;
            }
        }
    }
}
