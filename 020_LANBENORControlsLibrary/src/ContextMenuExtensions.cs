/*
 * Fills a context menu lazily. ContextMenuAddParam hooks the Opened event, and on every opening it
 * asks the callback for a fresh ContextMenuParam list. The callback receives the loadFromDatabase
 * flag captured at hook-up and the MQuote row under the mouse. The menu's existing items are then
 * replaced with the new list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 右键菜单按 ContextMenuParam 列表生成：每次打开时由回调重新填写列表（参数：列表、是否取自数据库、鼠标下的行情行）
    /// </summary>
    public static class ContextMenuExtensions
    {
        public static void ContextMenuAddParam(this ContextMenu menu, Action<List<ContextMenuParam>, bool, MQuote> build, bool loadFromDatabase = false)
        {
            // Each call adds another Opened handler, so hooking one menu twice means the second
            // rebuild wipes out the first.
            if (menu == null || build == null)
                return;
            menu.Opened += (s, e) =>
            {
                var list = new List<ContextMenuParam>();
                build(list, loadFromDatabase, QuoteUnderMouse(menu.PlacementTarget));
                menu.Items.Clear();
                AddItems(menu.Items, list);
            };
        }

        private static void AddItems(ItemCollection items, List<ContextMenuParam> list)
        {
            foreach (var param in list)
            {
                // SplitLine puts a separator before its item, not in place of it. A non-null Items
                // list is built recursively as a submenu.
                if (param.SplitLine)
                    items.Add(new Separator());
                var item = new MenuItem { Header = param.MenuName, InputGestureText = param.InputGestureText, IsEnabled = param.IsEnabled, Tag = param.Tag };
                if (param.Action != null)
                    item.Click += param.Action;
                if (param.Items != null)
                    AddItems(item.Items, param.Items);
                items.Add(item);
            }
        }

        private static MQuote QuoteUnderMouse(UIElement target)
        {
            var hit = target?.InputHitTest(Mouse.GetPosition(target)) as DependencyObject;
            // Walks up from the hit element to the enclosing DataGridRow, using the logical tree
            // for non-visual elements. If there is no row, or the row's item is not an MQuote, the
            // result is null.
            while (hit != null && !(hit is DataGridRow))
                hit = hit is Visual ? VisualTreeHelper.GetParent(hit) : LogicalTreeHelper.GetParent(hit);
            return (hit as DataGridRow)?.Item as MQuote;
        }
    }
}
