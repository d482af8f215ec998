/*
 * Renders one day's positions as rows of a grid built in code. Setting the DataContent dependency
 * property calls Init, which clears LayoutGrid and adds one row per PositionModel with text cells
 * in columns 0 to 9. Side and floating P&L pick their text colour from their value, and grid
 * borders are drawn after the rows are added.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LANBENOR.ControlsLibrary;
using LANBENOR.Utility;
using LANBENOR.Model;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// DailyPositionControl.xaml 的交互逻辑
    /// </summary>
    public partial class DailyPositionControl : UserControl
    {
        public DailyPositionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The change callback ignores a null new value, so clearing DataContent leaves the old
        /// rows shown; assigning the same instance again does not trigger the callback.
        /// </summary>
        public static readonly DependencyProperty DataContentProperty =
            DependencyProperty.Register("DataContent", typeof(OneDayPositionModel), typeof(DailyPositionControl), new PropertyMetadata(null, OnDataContentChanged));

        public OneDayPositionModel DataContent
        {
            get { return (OneDayPositionModel)this.GetValue(DataContentProperty); }
            set { this.SetValue(DataContentProperty, value); }
        }

        private static void OnDataContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DailyPositionControl pos = d as DailyPositionControl;
            if (pos != null)
            {
                OneDayPositionModel model = e.NewValue as OneDayPositionModel;
                if (model != null)
                {
                    pos.Init(model);
                }
            }
        }

        /// <summary>
        /// Clearing rows and children first makes repeated calls replace the grid rather than
        /// append to it. A null model or a null Positions list leaves an empty grid, and
        /// ShowGridBorder still runs.
        /// </summary>
        public void Init(OneDayPositionModel model)
        {
            LayoutGrid.RowDefinitions.Clear();
            LayoutGrid.Children.Clear();
            if (model != null)
            {
                model.Positions?.ForEach(AddRow);
            }
            GridHelper.ShowGridBorder(LayoutGrid);
        }

        private void AddRow(PositionModel item)
        {
            // Null entries are skipped and get no row.
            if (item == null)
                return;
            // Star height lets rows share the available space but never shrink below 32.
            RowDefinition rowDef = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star), MinHeight = 32 };
            LayoutGrid.RowDefinitions.Add(rowDef);
            // The new definition is the last one, so its index equals the previous row count and
            // each position goes below the previous one.
            int row = LayoutGrid.RowDefinitions.IndexOf(rowDef);
            // Column 0 gets a TextBlock with no text in every row.
            TextBlock txtb0 = new TextBlock() { Margin = new Thickness(5, 0, 0, 0), FontSize = 14 };
            Grid.SetRow(txtb0, row);
            Grid.SetColumn(txtb0, 0);
            TextBlock txtb1 = new TextBlock() { Text = item.StockCode, Margin = new Thickness(5, 0, 0, 0), FontSize = 14, TextAlignment = TextAlignment.Center };
            Grid.SetRow(txtb1, row);
            Grid.SetColumn(txtb1, 1);
            TextBlock txtb2 = new TextBlock() { Text = item.StockName, Margin = new Thickness(5, 0, 0, 0), FontSize = 14, TextAlignment = TextAlignment.Center };
            Grid.SetRow(txtb2, row);
            Grid.SetColumn(txtb2, 2);
            TextBlock txtb3 = new TextBlock() { Text = item.StockType, Margin = new Thickness(5, 0, 0, 0), FontSize = 14, TextAlignment = TextAlignment.Center };
            Grid.SetRow(txtb3, row);
            Grid.SetColumn(txtb3, 3);
            TextBlock txtb4 = new TextBlock() { Text = item.Side, Margin = new Thickness(5, 0, 0, 0), FontSize = 14, TextAlignment = TextAlignment.Center };
            // Side is matched against the exact strings for buy and sell; buy uses the colour code
            // used for positive Fpnl, sell the one used for negative Fpnl, and any other value
            // keeps the default foreground.
            if (item.Side == "买入")
            {
                txtb4.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#f14b1e"));
            }
            else if (item.Side == "卖出")
            {
                txtb4.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#008203"));
            }
            Grid.SetRow(txtb4, row);
            Grid.SetColumn(txtb4, 4);
            // Price, Vwap, Amount and Fpnl all go through ConvertToChineseUnitNumber with the
            // item's TpFlag; volume below uses a different overload.
            TextBlock txtb5 = new TextBlock() { Text = NumberExtensions.ConvertToChineseUnitNumber(item.Price, false, false, true, item.TpFlag), Margin = new Thickness(5, 0, 0, 0), FontSize = 14, TextAlignment = TextAlignment.Center };
            Grid.SetRow(txtb5, row);
            Grid.SetColumn(txtb5, 5);
            TextBlock txtb6 = new TextBlock() { Text = NumberExtensions.ConvertToChineseUnitNumber(item.Vwap, false, false, true, item.TpFlag), Margin = new Thickness(5, 0, 0, 0), FontSize = 14, TextAlignment = TextAlignment.Center };
            Grid.SetRow(txtb6, row);
            Grid.SetColumn(txtb6, 6);
            TextBlock txtb7 = new TextBlock() { Text = NumberExtensions.ConvertToChineseUnitNumber(item.Volume_today, -1), Margin = new Thickness(5, 0, 0, 0), FontSize = 14, TextAlignment = TextAlignment.Center };
            Grid.SetRow(txtb7, row);
            Grid.SetColumn(txtb7, 7);
            TextBlock txtb8 = new TextBlock() { Text = NumberExtensions.ConvertToChineseUnitNumber(item.Amount, false, false, true, item.TpFlag), Margin = new Thickness(5, 0, 0, 0), FontSize = 14, Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#5d77a4")), TextAlignment = TextAlignment.Center };
            Grid.SetRow(txtb8, row);
            Grid.SetColumn(txtb8, 8);
            TextBlock txtb9 = new TextBlock() { Text = NumberExtensions.ConvertToChineseUnitNumber(item.Fpnl, false, false, true, item.TpFlag), Margin = new Thickness(5, 0, 0, 0), FontSize = 14, TextAlignment = TextAlignment.Center };
            // A zero Fpnl keeps the default foreground.
            if (item.Fpnl > 0)
            {
                txtb9.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#f14b1e"));
            }
            else if (item.Fpnl < 0)
            {
                txtb9.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#008203"));
            }
            Grid.SetRow(txtb9, row);
            Grid.SetColumn(txtb9, 9);

            // Cells are placed by their Grid.Row and Grid.Column values, so adding txtb4 before
            // txtb3 changes only child order, not where the cells appear.
            LayoutGrid.Children.Add(txtb0);
            LayoutGrid.Children.Add(txtb1);
            LayoutGrid.Children.Add(txtb2);
            LayoutGrid.Children.Add(txtb4);
            LayoutGrid.Children.Add(txtb3);
            LayoutGrid.Children.Add(txtb5);
            LayoutGrid.Children.Add(txtb6);
            LayoutGrid.Children.Add(txtb7);
            LayoutGrid.Children.Add(txtb8);
            LayoutGrid.Children.Add(txtb9);
        }
    }
}
