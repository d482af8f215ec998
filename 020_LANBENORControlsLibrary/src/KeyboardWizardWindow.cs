/*
 * Small wizard window that searches as the user types. Each text change rebuilds the list from a
 * matching menu shortcut plus up to 20 securities from the local code table. Arrow keys move the
 * selection, Enter or a double-click chooses, and Escape or losing activation closes the window.
 * Choosing closes the window first, then reports the security through
 * KeyboardWizardHandlerEx.RaiseSelected with the window as sender, so listeners can read its Tag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 键盘精灵：输入代码、拼音或名称，列出匹配的证券和功能（菜单简码）；回车或双击选中，
    /// 经 KeyboardWizardHandlerEx.QuoteKeyboardWizardSelected 交给打开它的窗口（Tag 为该窗口的 Uuid）
    /// </summary>
    public class KeyboardWizardWindow : Window
    {
        private readonly TextBox input = new TextBox { Margin = new Thickness(4) };
        private readonly ListBox list = new ListBox { Margin = new Thickness(4, 0, 4, 4) };

        public KeyboardWizardWindow(Window owner, KeyboardWizardType type)
        {
            Owner = owner;
            // Tag is null when there is no owner or the owner does not implement IWindowInfo.
            Tag = (owner as IWindowInfo)?.Uuid;
            WizardType = type;
            Title = "键盘精灵";
            Width = 260;
            Height = 320;
            ShowInTaskbar = false;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.Manual;
            if (owner != null)
            {
                // Anchors to the owner's bottom-right with a 10-pixel gap; e.g. an owner at Left
                // 100 with ActualWidth 1000 gives 100 + 1000 - 260 - 10 = 830.
                Left = owner.Left + owner.ActualWidth - Width - 10;
                Top = owner.Top + owner.ActualHeight - Height - 10;
            }
            list.DisplayMemberPath = nameof(WizardItem.Text);
            var panel = new DockPanel();
            // The input docks at the top; the list, added last, fills the rest because DockPanel's
            // LastChildFill defaults to true.
            DockPanel.SetDock(input, Dock.Top);
            panel.Children.Add(input);
            panel.Children.Add(list);
            Content = panel;
            input.TextChanged += (s, e) => Search();
            input.PreviewKeyDown += Input_PreviewKeyDown;
            list.MouseDoubleClick += (s, e) => Select();
            // Clicking away closes the wizard; the IsVisible check avoids calling Close on a
            // window that is no longer shown.
            Deactivated += (s, e) => { if (IsVisible) Close(); };
        }

        public KeyboardWizardType WizardType { get; }

        public void SetInput(string text)
        {
            input.Text = text ?? string.Empty;
            // Puts the caret at the end, so further typing appends to the seeded character.
            input.CaretIndex = input.Text.Length;
            input.Focus();
        }

        private void Input_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Down:
                    if (list.SelectedIndex < list.Items.Count - 1) list.SelectedIndex++;
                    e.Handled = true;
                    break;
                case Key.Up:
                    if (list.SelectedIndex > 0) list.SelectedIndex--;
                    e.Handled = true;
                    break;
                case Key.Enter:
                    Select();
                    e.Handled = true;
                    break;
                case Key.Escape:
                    Close();
                    e.Handled = true;
                    break;
            }
        }

        private void Search()
        {
            string keyword = input.Text.Trim();
            var items = new List<WizardItem>();
            if (keyword.Length > 0)
            {
                MenuModel menu = MenuManager.GetMenu(keyword);
                // A matching menu shortcut is listed ahead of the securities, with the typed text
                // as its code and the self-stock button hidden.
                if (menu != null)
                    items.Add(new WizardItem(new SecInfo { sDtSecCode = keyword, sCHNShortName = menu.Name, SelfStockButtonVisibility = Visibility.Collapsed }, $"{keyword}  {menu.Name}"));
                foreach (TCodeInfo code in Singleton<LocalSearchDataHandler>.Instance.FindStockList(keyword, 20) ?? new List<TCodeInfo>())
                    items.Add(new WizardItem(new SecInfo { sDtSecCode = code.sCode, sCHNShortName = code.sName }, $"{code.sCode}  {code.sName}"));
            }
            list.ItemsSource = items;
            // Selecting the first item lets Enter pick the top result; an empty search clears the
            // selection.
            list.SelectedIndex = items.Count > 0 ? 0 : -1;
        }

        private void Select()
        {
            if (!(list.SelectedItem is WizardItem item))
                return;
            // Closing before raising means handlers run after the wizard is gone and after current
            // has been cleared.
            Close();
            KeyboardWizardHandlerEx.RaiseSelected(this, item.Info);
        }

        /// <summary>
        /// Pairs the security passed on selection with the list text, which is the code and name
        /// joined by two spaces.
        /// </summary>
        private sealed class WizardItem
        {
            public WizardItem(SecInfo info, string text)
            {
                Info = info;
                Text = text;
            }

            public SecInfo Info { get; }

            public string Text { get; }
        }
    }
}
