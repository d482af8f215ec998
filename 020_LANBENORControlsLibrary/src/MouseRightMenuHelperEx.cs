using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 表格右键：按下右键时先选中鼠标下的行（行数据为 T），表格的右键菜单随后作用于这一行。
    /// keepMultiSelection 为 true 时，点在已多选的行上保留原多选；为 false 时总是只选这一行。
    /// </summary>
    public class MouseRightMenuHelperEx<T> where T : class
    {
        private readonly DataGrid _grid;
        private readonly bool _keepMultiSelection;

        public MouseRightMenuHelperEx(DataGrid grid, bool keepMultiSelection = true)
        {
            _grid = grid;
            _keepMultiSelection = keepMultiSelection;
            if (grid != null)
                grid.PreviewMouseRightButtonDown += OnPreviewMouseRightButtonDown;
        }

        public MouseRightMenuHelperEx(AIQuoteGridBase grid, bool keepMultiSelection = true) : this(grid?.dgQuote, keepMultiSelection)
        {
        }

        private void OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var hit = e.OriginalSource as DependencyObject;
            while (hit != null && !(hit is DataGridRow))
                hit = hit is Visual ? VisualTreeHelper.GetParent(hit) : LogicalTreeHelper.GetParent(hit);
            if (!((hit as DataGridRow)?.Item is T item))
                return;
            if (_keepMultiSelection && _grid.SelectedItems.Contains(item))
                return;
            _grid.SelectedItem = item;
        }
    }
}
