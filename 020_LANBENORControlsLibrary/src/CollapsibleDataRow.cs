/*
 * Fills the row with name-over-value cells in a wrap panel. The panel is rebuilt from scratch on
 * every SetSources call, so earlier cells are discarded.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 可收起的数据行
    /// </summary>
    public class CollapsibleDataRow : ContentControl
    {
        /// <summary>
        /// 用数据项填充此行：每项名称在上、值在下，值的颜色取自其资源键
        /// </summary>
        public void SetSources(IEnumerable<CollapsibleItemModel> items)
        {
            var panel = new WrapPanel();
            // A null source gives an empty panel, which clears the row.
            foreach (var item in items ?? new CollapsibleItemModel[0])
            {
                var cell = new StackPanel { Margin = new Thickness(8, 4, 8, 4), MinWidth = 90 };
                cell.Children.Add(new TextBlock { Text = item.DisplayName });
                var value = new TextBlock { Text = item.Value };
                // The key is searched in this control's resources and then its ancestors'. A
                // missing key, or a resource that is not a Brush, leaves the default foreground.
                if (!string.IsNullOrEmpty(item.ResourceKey) && TryFindResource(item.ResourceKey) is Brush brush)
                {
                    value.Foreground = brush;
                }
                cell.Children.Add(value);
                panel.Children.Add(cell);
            }
            Content = panel;
        }
    }
}
