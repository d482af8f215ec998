/*
 * Draws a line around every cell of a Grid by adding one tagged Border per cell that ignores hit
 * testing. Borders from an earlier call are found by their tag and removed first. A second call
 * after rows or columns change therefore redraws the lines instead of stacking new ones over the
 * old.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// Grid 辅助：给每个单元格画上边框
    /// </summary>
    public static class GridHelper
    {
        private const string BorderTag = "GridHelper.CellBorder";

        public static void ShowGridBorder(Grid grid)
        {
            if (grid == null)
            {
                return;
            }
            // ToList takes a snapshot of the matches before removal, since removing from Children
            // while enumerating it would throw.
            foreach (var old in grid.Children.OfType<Border>().Where(b => BorderTag.Equals(b.Tag)).ToList())
            {
                grid.Children.Remove(old);
            }
            // A grid with no row or column definitions still counts as one cell, so a bare grid
            // gets a single outer frame.
            int rows = Math.Max(1, grid.RowDefinitions.Count);
            int columns = Math.Max(1, grid.ColumnDefinitions.Count);
            // Uses the GridLineBrush resource found up the tree, falling back to dim gray when
            // none exists or it is not a Brush.
            Brush brush = grid.TryFindResource("GridLineBrush") as Brush ?? Brushes.DimGray;
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < columns; c++)
                {
                    // Each cell draws its right and bottom edge; the first row and column also draw top and left.
                    var border = new Border
                    {
                        Tag = BorderTag,
                        BorderBrush = brush,
                        BorderThickness = new Thickness(c == 0 ? 1 : 0, r == 0 ? 1 : 0, 1, 1),
                        IsHitTestVisible = false
                    };
                    Grid.SetRow(border, r);
                    Grid.SetColumn(border, c);
                    grid.Children.Add(border);
                }
            }
        }
    }
}
