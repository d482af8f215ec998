/*
 * Result list for the keyboard wizard. InitData fills a list box with matches for the typed text,
 * taken from the configured Strategy or else from the local code table, and selects the first
 * match. A text box forwards keys to KeyDownHandler for Up, Down and Enter. Enter or a
 * double-click raises the selection event with the chosen security.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 键盘精灵结果面板：InitData 按输入的代码、拼音或名称列出匹配的证券；上下键移动，回车或双击选中
    /// </summary>
    public class KeyboardWizardPanel : ContentControl
    {
        /// <summary>
        /// Limits only the local code-table search; results from a Strategy are not trimmed to it.
        /// </summary>
        private const int MaxCount = 20;

        private readonly ListBox _list = new ListBox { DisplayMemberPath = nameof(SecInfo.sCHNShortName) };

        public KeyboardWizardPanel()
        {
            Content = _list;
            _list.MouseDoubleClick += (s, e) => SelectCurrent();
        }

        /// <summary>
        /// 选中一只证券
        /// </summary>
        public event QuoteKeyboardEventHandler QuoteKeyboardWizardSelected;

        /// <summary>
        /// Raises QuoteKeyboardWizardSelected for the chosen security.
        /// </summary>
        public void SelectStock(LANBENOR.Model.SecInfo stockInfo)
        {
            QuoteKeyboardWizardSelected?.Invoke(this, new QuoteKeyboardEventArgs(stockInfo));
        }

        /// <summary>
        /// 按输入列出匹配的证券（至多 20 只；设了 Strategy 时由它检索），选中第一只；输入为空时清空
        /// </summary>
        public void InitData(string keyword)
        {
            var items = new List<SecInfo>();
            // Null input stays null and whitespace-only input becomes empty; both give an empty
            // list with nothing selected.
            keyword = keyword?.Trim();
            // Strategy takes precedence, and a null from it leaves the empty list.
            if (!string.IsNullOrEmpty(keyword) && Strategy != null)
            {
                items = Strategy.Search(keyword) ?? items;
            }
            else if (!string.IsNullOrEmpty(keyword))
            {
                foreach (TCodeInfo code in Singleton<LocalSearchDataHandler>.Instance.FindStockList(keyword, MaxCount) ?? new List<TCodeInfo>())
                    items.Add(new SecInfo { sDtSecCode = code.sCode, sCHNShortName = code.sName });
            }
            _list.ItemsSource = items;
            // Selecting the first match means Enter right after typing picks the top result.
            _list.SelectedIndex = items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// 候选证券的检索策略（不设时查本地码表）
        /// </summary>
        public IKeyboardWizardStrategy Strategy { get; set; }

        /// <summary>
        /// 输入框转来的按键：上下键移动选中项，回车选中；这些键返回 true（已处理），其余返回 false
        /// </summary>
        public bool KeyDownHandler(Key key)
        {
            switch (key)
            {
                case Key.Down:
                    // Stops at the ends instead of wrapping; with no items, -1 < -1 fails, so
                    // nothing gets selected.
                    if (_list.SelectedIndex < _list.Items.Count - 1)
                        _list.SelectedIndex++;
                    // Returns true even at the ends, so the box still marks the key handled.
                    return true;
                case Key.Up:
                    if (_list.SelectedIndex > 0)
                        _list.SelectedIndex--;
                    return true;
                case Key.Enter:
                    SelectCurrent();
                    return true;
                default:
                    return false;
            }
        }

        private void SelectCurrent()
        {
            // Does nothing when no item is selected.
            if (_list.SelectedItem is SecInfo info)
                SelectStock(info);
        }
    }
}
