/*
 * Shows the strategy catalogue as a tree of categories and strategies, built from the local
 * TStrategyMenuNew table. Selecting a strategy, or clearing the selection, raises OnChecked. Each
 * context-menu command opens AddOrModifyWindow modally with the full node list and the selected
 * node, then rebuilds the tree from the table so the view matches whatever the dialog wrote. The
 * tree is also rebuilt every time the control is loaded.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// 策略目录树：类别（FileType 0）下挂策略（FileType 1），数据来自本地表 TStrategyMenuNew；
    /// 选中节点时触发 OnChecked，右键菜单新建/编辑/复制，经 AddOrModifyWindow 写表后重新加载。
    /// </summary>
    public class StrategyMenu : UserControl
    {
        private readonly TreeView tree = new TreeView();
        /// <summary>
        /// Every row of the table, including rows with State 0; this full list is the one handed to
        /// AddOrModifyWindow. The tree shows only the visible subset.
        /// </summary>
        private List<StrategyTreeNodeModel> nodes = new List<StrategyTreeNodeModel>();

        public event Action<StrategyTreeNodeModel> OnChecked;

        public StrategyMenu()
        {
            // Each node shows its Name, and its Children collection supplies the next level of the
            // tree.
            var template = new HierarchicalDataTemplate { ItemsSource = new System.Windows.Data.Binding("Children") };
            var text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding("Name"));
            template.VisualTree = text;
            tree.ItemTemplate = template;
            // Only a strategy (or no selection) goes to the editor: a category's path is its folder.
            tree.SelectedItemChanged += (s, e) =>
            {
                var node = e.NewValue as StrategyTreeNodeModel;
                if (node == null || node.FileType == (int)FileActionTypeEnum.Strategy)
                {
                    OnChecked?.Invoke(node);
                }
            };
            var menu = new ContextMenu();
            // The types AddOrModifyWindow.Sure reads: 0 makes a strategy (Strategy.cs from the template), 1 a category.
            AddMenuItem(menu, "新建类别", 1);
            AddMenuItem(menu, "新建策略", 0);
            AddMenuItem(menu, "编辑策略", 2);
            AddMenuItem(menu, "复制策略到其他类别", 3);
            tree.ContextMenu = menu;
            Content = tree;
            Loaded += (s, e) => Reload();
        }

        private void AddMenuItem(ContextMenu menu, string header, int type)
        {
            var item = new MenuItem { Header = header };
            // The node is read when the item is clicked, not when the menu is built. So "new"
            // commands receive whatever is selected, which may be null or a category.
            item.Click += (s, e) =>
            {
                var current = tree.SelectedItem as StrategyTreeNodeModel;
                // Editing and copying need a selected strategy.
                if (type >= 2 && (current == null || current.FileType != (int)FileActionTypeEnum.Strategy))
                {
                    return;
                }
                var window = new AddOrModifyWindow();
                window.SetData(nodes, type, current);
                window.ShowDialog();
                // Runs after the dialog closes whether or not anything was saved, so a cancelled
                // dialog still reloads.
                Reload();
            };
            menu.Items.Add(item);
        }

        /// <summary>
        /// 从本地表重新建树；已删除（State 0）的不显示
        /// </summary>
        public void Reload()
        {
            // If the service is not registered or returns null, the tree is built from an empty
            // list.
            var rows = DataCenterContext.Get<IGlobalUserLocalDataService>()?.QueryTable<TStrategyMenuNew>() ?? new List<TStrategyMenuNew>();
            nodes = rows.Select(r => new StrategyTreeNodeModel
            {
                Id = r.Id,
                ParentId = r.ParentId,
                Level = r.Level,
                FileType = r.FileType,
                Count = r.Count,
                State = r.State,
                Name = r.Name,
                FilePath = r.FilePath,
                CanDrop = r.CanDrop,
                RealDel = r.RealDel,
                DefaultPolicyId = r.DefaultPolicyId,
                Children = new ObservableCollection<StrategyTreeNodeModel>()
            }).ToList();
            // Only visible nodes are linked and shown, so a deleted category takes none of its
            // children with it.
            var visible = nodes.Where(n => n.State != 0).ToList();
            foreach (var child in visible.Where(n => !string.IsNullOrEmpty(n.ParentId)))
            {
                // The child is attached to the first visible node whose Id matches. If the parent
                // is deleted or missing, nothing is attached here.
                visible.FirstOrDefault(p => p.Id == child.ParentId)?.Children.Add(child);
            }
            // Roots are nodes with no ParentId, plus nodes whose parent is not visible. For
            // example, a strategy under a deleted category is shown at the top level.
            tree.ItemsSource = visible.Where(n => string.IsNullOrEmpty(n.ParentId) || visible.All(p => p.Id != n.ParentId)).ToList();
        }
    }
}
