using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 键盘精灵结果面板
    /// </summary>
    public class KeyboardWizardPanel : ContentControl
    {
        private readonly ListBox _list = new ListBox { DisplayMemberPath = nameof(SecInfo.sCHNShortName) };

        public KeyboardWizardPanel()
        {
            Content = _list;
            _list.MouseDoubleClick += (s, e) => Choose();
        }

        /// <summary>
        /// 选中一只证券
        /// </summary>
        public event QuoteKeyboardEventHandler QuoteKeyboardWizardSelected;

        /// <summary>
        /// 候选证券的检索策略
        /// </summary>
        public IKeyboardWizardStrategy Strategy { get; set; }

        /// <summary>
        /// Raises QuoteKeyboardWizardSelected for the chosen security.
        /// </summary>
        public void SelectStock(LANBENOR.Model.SecInfo stockInfo)
        {
            QuoteKeyboardWizardSelected?.Invoke(this, new QuoteKeyboardEventArgs(stockInfo));
        }

        /// <summary>
        /// 按输入文本列出候选证券，选中第一只
        /// </summary>
        public void InitData(string text)
        {
            _list.ItemsSource = Strategy?.Search(text) ?? new List<SecInfo>();
            _list.SelectedIndex = _list.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// 上下键移动选中项，回车选中；返回按键是否已处理
        /// </summary>
        public bool KeyDownHandler(Key key)
        {
            switch (key)
            {
                case Key.Up:
                    if (_list.SelectedIndex > 0) _list.SelectedIndex--;
                    return true;
                case Key.Down:
                    if (_list.SelectedIndex < _list.Items.Count - 1) _list.SelectedIndex++;
                    return true;
                case Key.Enter:
                    return Choose();
                default:
                    return false;
            }
        }

        private bool Choose()
        {
            if (_list.SelectedItem is SecInfo stock)
            {
                SelectStock(stock);
                return true;
            }
            return false;
        }
    }
}
