/*
 * Describes one header column for AIGridControl. Children is the XAML content property, so nested
 * elements become sub-columns. Width defaults to one star and alignment to Left.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// AIGridControl 表头的一列：标题、宽度、对齐；可含下一级子列
    /// </summary>
    [ContentProperty("Children")]
    public class AIGridColumnDefinition
    {
        public object Header { get; set; }

        public GridLength Width { get; set; } = new GridLength(1, GridUnitType.Star);

        public HorizontalAlignment HorizontalAlignment { get; set; } = HorizontalAlignment.Left;

        public List<AIGridColumnDefinition> Children { get; } = new List<AIGridColumnDefinition>();
    }
}
