/*
 * ItemsControl whose header is a Grid rebuilt from the Head column definitions. The Grid is
 * exposed through the read-only HeadPanel dependency property, for the default style to display
 * above the items.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 带多级表头的列表：Head 中的列定义画成表头（HeadPanel），条目列在下方
    /// </summary>
    public class AIGridControl : ItemsControl
    {
        private static readonly DependencyPropertyKey HeadPanelPropertyKey =
            DependencyProperty.RegisterReadOnly("HeadPanel", typeof(Grid), typeof(AIGridControl), new PropertyMetadata(null));

        public static readonly DependencyProperty HeadPanelProperty = HeadPanelPropertyKey.DependencyProperty;

        static AIGridControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AIGridControl), new FrameworkPropertyMetadata(typeof(AIGridControl)));
        }

        public AIGridControl()
        {
            // Any add, remove or replace in Head builds a fresh Grid. Edits inside an existing
            // definition, such as its Width or Children, are not observed and do not rebuild the
            // header.
            Head.CollectionChanged += (s, e) => SetValue(HeadPanelPropertyKey, BuildColumns(Head));
        }

        public ObservableCollection<AIGridColumnDefinition> Head { get; } = new ObservableCollection<AIGridColumnDefinition>();

        public Grid HeadPanel
        {
            get { return (Grid)GetValue(HeadPanelProperty); }
        }

        /// <summary>
        /// Works recursively: each definition gets one column and a StackPanel cell holding its
        /// header text and, when it has children, a nested Grid of those children below it. For
        /// example, a column with two children yields one outer column whose cell contains a
        /// two-column grid.
        /// </summary>
        private static Grid BuildColumns(IEnumerable<AIGridColumnDefinition> columns)
        {
            var grid = new Grid();
            foreach (var column in columns)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = column.Width });
                var cell = new StackPanel();
                cell.Children.Add(new TextBlock { Text = column.Header?.ToString(), HorizontalAlignment = column.HorizontalAlignment });
                if (column.Children.Count > 0)
                    cell.Children.Add(BuildColumns(column.Children));
                Grid.SetColumn(cell, grid.ColumnDefinitions.Count - 1);
                grid.Children.Add(cell);
            }
            return grid;
        }
    }
}
