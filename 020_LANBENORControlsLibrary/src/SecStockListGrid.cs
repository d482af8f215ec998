/*
 * A read-only, single-select grid of codes and names over secDataSource, filled either from a
 * self-selected group in IBaseData or from a list carried by a message. Clicks raise
 * QuoteSimpleBoardSelected and other selection changes raise StockSelectedChanged, each passing
 * the current list. SetSelected, SetNoSelected and SetDataSource set isSettingSelection around
 * their changes so nothing is reported. Previous and Next do not set it, so their wrap-around
 * moves are reported.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 证券列表表格；GroupGuid 为所显示的自选股分组
    /// </summary>
    public class SecStockListGrid : DataGrid
    {
        public string GroupGuid { get; set; }

        public string GetGroupGuid()
        {
            return GroupGuid ?? string.Empty;
        }

        /// <summary>
        /// 用户点击某一行时触发（外部点击）
        /// </summary>
        public event QuoteEventHandler QuoteSimpleBoardSelected;

        /// <summary>
        /// 用户用键盘等改变选中行时触发
        /// </summary>
        public event QuoteEventHandler StockSelectedChanged;

        private List<MQuote> secDataSource = new List<MQuote>();

        /// <summary>
        /// 程序设置选中项时不向外发事件
        /// </summary>
        private bool isSettingSelection;

        /// <summary>
        /// 左侧列表由外部消息（如历史浏览）给出时为 true
        /// </summary>
        private bool isCustomExpand;

        public SecStockListGrid()
        {
            AutoGenerateColumns = false;
            IsReadOnly = true;
            SelectionMode = DataGridSelectionMode.Single;
            Columns.Add(new DataGridTextColumn { Header = "代码", Binding = new System.Windows.Data.Binding(nameof(MQuote.SecCode)) });
            Columns.Add(new DataGridTextColumn { Header = "名称", Binding = new System.Windows.Data.Binding(nameof(MQuote.StockName)) });
            ItemsSource = secDataSource;
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            // Fires on every left mouse-up while a row is selected, including a click on the row
            // that was already selected; the list passed is secDataSource itself.
            if (SelectedItem is MQuote quote)
                QuoteSimpleBoardSelected?.Invoke(this, new QuoteEventArgs(quote, null, secDataSource));
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // Changes made while the mouse is captured within the grid are skipped here, and
            // clicks are reported by the mouse-up override instead.
            if (!isSettingSelection && !IsMouseCaptureWithin && SelectedItem is MQuote quote)
                StockSelectedChanged?.Invoke(this, new QuoteEventArgs(quote, null, secDataSource));
        }

        /// <summary>
        /// 选中代码为 secCode 的行；列表中没有时返回 false
        /// </summary>
        public bool SetSelected(string secCode)
        {
            // If codes repeat, the first row with that code is chosen.
            var quote = secDataSource.FirstOrDefault(q => q.SecCode == secCode);
            if (quote == null)
                return false;
            isSettingSelection = true;
            SelectedItem = quote;
            ScrollIntoView(quote);
            isSettingSelection = false;
            return true;
        }

        public void SetNoSelected()
        {
            isSettingSelection = true;
            SelectedIndex = -1;
            isSettingSelection = false;
        }

        /// <summary>
        /// 显示自选股分组 groupGuid；isHistory 为 true 时保留外部给出的（历史浏览）列表
        /// </summary>
        public void SetSelfSelectedByGuid(string groupGuid, bool isHistory = false)
        {
            GroupGuid = groupGuid;
            // A history call only records the group id, leaving the message-supplied list and
            // isCustomExpand untouched.
            if (isHistory)
                return;
            isCustomExpand = false;
            var self = DataCenterContext.Get<IBaseData>()?.SelfSelectedStock;
            var group = self?.vGroupInfo?.Find(g => g.sGroupId == groupGuid);
            // A known group gives its codes that are not marked deleted; an unknown or null id
            // falls back to vProSecInfo; missing base data gives an empty list.
            var codes = group != null
                ? group.vGroupSecInfo?.Where(s => !s.isDel).Select(s => s.sDtSecCode)
                : self?.vProSecInfo?.Select(s => s.sDtSecCode);
            SetDataSource(codes?.Select(c => new MQuote(c)).ToList());
        }

        /// <summary>
        /// 用消息带来的列表填充左侧列表；msgCon 为空时回到自选股分组
        /// </summary>
        public void SetLeftDataList(MMsgContent msgCon, bool isSelect = false)
        {
            if (msgCon == null)
            {
                // Reloads the recorded group, which also clears isCustomExpand.
                SetSelfSelectedByGuid(GroupGuid);
                return;
            }
            isCustomExpand = true;
            if (msgCon.GroupGuid != null)
                GroupGuid = msgCon.GroupGuid;
            SetDataSource(msgCon.StockList);
            // Selecting by code here raises no event; a code that is not in the new list leaves
            // nothing selected.
            if (isSelect && msgCon.SecCode != null)
                SetSelected(msgCon.SecCode);
        }

        public bool IsCustomExpandShow()
        {
            return isCustomExpand;
        }

        public List<MQuote> GetSecDataSource()
        {
            // Returns the live list; items changed in it are not shown until the list is set
            // again, because a plain List sends no change notice.
            return secDataSource;
        }

        public int GetCurrentSelectedIndex()
        {
            return SelectedIndex;
        }

        /// <summary>
        /// 选中上一只（到顶时转到末尾）
        /// </summary>
        public void Previous()
        {
            if (secDataSource.Count == 0)
                return;
            // With 5 rows, index 0 or no selection (-1) goes to 4, and any other index moves up
            // one.
            SelectedIndex = SelectedIndex <= 0 ? secDataSource.Count - 1 : SelectedIndex - 1;
            ScrollIntoView(SelectedItem);
        }

        /// <summary>
        /// 选中下一只（到底时转到开头）
        /// </summary>
        public void Next()
        {
            if (secDataSource.Count == 0)
                return;
            // With 5 rows, index 4 wraps to 0 and no selection (-1) becomes 0.
            SelectedIndex = SelectedIndex >= secDataSource.Count - 1 ? 0 : SelectedIndex + 1;
            ScrollIntoView(SelectedItem);
        }

        private void SetDataSource(List<MQuote> list)
        {
            // Null becomes an empty list. Swapping ItemsSource resets the selection, and the flag
            // keeps that reset from being reported.
            secDataSource = list ?? new List<MQuote>();
            isSettingSelection = true;
            ItemsSource = secDataSource;
            isSettingSelection = false;
        }
    }
}
