/*
 * Keeps a single notes window for the whole program in a static field. ShowWindow creates the
 * window when none exists, reloads the list, loads one security into the editor and brings the
 * window forward. Closing the window clears the field, so the next call builds a new one. Picking
 * a list entry loads that note into the editor, and Save writes the editor text back through
 * StockNoteManager and then reloads the list.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 个股备注面板（Alt+Q）：左边列出全部备注，右边编辑所选证券的备注；全程序一个窗口。
    /// isShow 为 true 时从当前自选股分组（StockNoteManager.GroupGuid）打开，标题注明分组。
    /// </summary>
    public class StockNotesPanel : Window
    {
        /// <summary>
        /// The open window, or null once it has closed. ShowWindow reuses it rather than making a
        /// second one.
        /// </summary>
        private static StockNotesPanel current;
        private readonly ListBox list = new ListBox { Width = 180 };
        private readonly TextBox editor = new TextBox { AcceptsReturn = true, TextWrapping = TextWrapping.Wrap };
        /// <summary>
        /// Code whose note the editor holds. Save does nothing while it is null or empty.
        /// </summary>
        private string secCode;

        private StockNotesPanel()
        {
            Width = 560;
            Height = 380;
            list.DisplayMemberPath = nameof(TStockNote.StockName);
            list.SelectionChanged += (s, e) => { if (list.SelectedItem is TStockNote note) Edit(note.SecCode); };
            var save = new Button { Content = "保存", MinWidth = 70, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 6, 0, 0) };
            save.Click += (s, e) => Save();
            var right = new DockPanel { Margin = new Thickness(6, 0, 0, 0) };
            DockPanel.SetDock(save, Dock.Bottom);
            right.Children.Add(save);
            right.Children.Add(editor);
            var panel = new DockPanel { Margin = new Thickness(8) };
            DockPanel.SetDock(list, Dock.Left);
            panel.Children.Add(list);
            panel.Children.Add(right);
            Content = panel;
            // Clearing the static reference here is what lets ShowWindow create a fresh window
            // after this one is closed.
            Closed += (s, e) => current = null;
        }

        public static void ShowWindow(Window owner, bool isShow, string secCode = null)
        {
            // Owner is set only when the window is made, so a later call with another owner keeps
            // the first owner.
            if (current == null)
                current = new StockNotesPanel { Owner = owner };
            // The group text only changes the title; the list still shows every note. When isShow
            // is false or the group is empty, the plain title is used.
            string group = isShow ? LazySingleton<StockNoteManager>.Instance.GroupGuid : null;
            current.Title = string.IsNullOrEmpty(group) ? "个股备注" : $"个股备注（分组 {group}）";
            current.Refresh();
            current.Edit(secCode);
            current.Show();
            current.Activate();
        }

        private void Refresh()
        {
            // Newest update first: a note with update time 200 lists above one with update time
            // 100.
            list.ItemsSource = LazySingleton<StockNoteManager>.Instance.GetNotes().OrderByDescending(i => i.iUpdateTime).ToList();
        }

        private void Edit(string code)
        {
            secCode = code;
            // With no code the editor is disabled, so nobody can type text for a note that Save
            // would not store.
            editor.IsEnabled = !string.IsNullOrEmpty(code);
            editor.Text = LazySingleton<StockNoteManager>.Instance.GetNote(code)?.NoteText ?? string.Empty;
        }

        private void Save()
        {
            if (string.IsNullOrEmpty(secCode))
                return;
            var manager = LazySingleton<StockNoteManager>.Instance;
            long now = DateTimeOffset.Now.ToUnixTimeSeconds();
            TStockNote old = manager.GetNote(secCode);
            // Both text properties get the editor text. The creation time is kept from the
            // existing note, or set to now for a new one, while the update time is always now.
            var note = new TStockNote { SecCode = secCode, NoteText = editor.Text, StockNote = editor.Text, iCreateTime = old?.iCreateTime ?? now, iUpdateTime = now };
            // An existing note keeps its id, name and colour, so the save replaces it. A new note
            // has only its code as its name.
            if (old != null)
            {
                note.UUId = old.UUId;
                note.StockName = old.StockName;
                note.StockNoteColor = old.StockNoteColor;
            }
            else
            {
                note.StockName = secCode;
            }
            manager.SaveNote(note);
            // Reloading re-sorts the list, so the note just saved moves to the top.
            Refresh();
        }
    }
}
