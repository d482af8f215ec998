/*
 * Renders the orders of a TransactionDetailModel as a table of TextBlocks in OrdersGrid. Assigning
 * DataContent fires the property-changed callback, which passes the new model to Init. Init
 * empties the grid's rows and children, then calls AddOrderRow once per order, and draws the grid
 * borders only after every row exists. Each order fills one row across columns 0 through 10, and
 * that row's index is read back right after the row is appended.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LANBENOR.ControlsLibrary;
using LANBENOR.Utility;

namespace LANBENOR.Modules.QuantPlatform
{
    public partial class TransactionInfoControl : UserControl
    {
        /// <summary>
        /// Registers DataContent with a null default, so nothing is drawn until a model is
        /// assigned; the callback below is what turns an assignment into a redraw.
        /// </summary>
        public static readonly DependencyProperty DataContentProperty = DependencyProperty.Register(
            "DataContent", typeof(TransactionDetailModel), typeof(TransactionInfoControl), new PropertyMetadata(default(TransactionDetailModel), OnDataContextChangedCallBack));

        public TransactionDetailModel DataContent
        {
            get { return (TransactionDetailModel)this.GetValue(DataContentProperty); }
            set { this.SetValue(DataContentProperty, value); }
        }

        /// <summary>
        /// Ignores a sender that is not this control and a null new value, so setting DataContent
        /// to null leaves the rows from the previous model on screen.
        /// </summary>
        private static void OnDataContextChangedCallBack(DependencyObject e, DependencyPropertyChangedEventArgs args)
        {
            TransactionInfoControl control = e as TransactionInfoControl;
            if (control != null)
            {
                TransactionDetailModel model = args.NewValue as TransactionDetailModel;
                if (model != null)
                {
                    control.Init(model);
                }
            }
        }
        public TransactionInfoControl()
        {
            InitializeComponent();
         
        }

        /// <summary>
        /// Can also be called directly; clearing rows and children first keeps repeated calls from
        /// stacking old rows under new ones, and a null model or null Orders list ends with an
        /// empty grid that still gets its borders.
        /// </summary>
        public void Init(TransactionDetailModel model)
        {
            OrdersGrid.RowDefinitions.Clear();
            OrdersGrid.Children.Clear();
            model?.Orders?.ForEach(e => this.AddOrderRow(e));
            GridHelper.ShowGridBorder(OrdersGrid);
        }

        /// <summary>
        /// A null order is skipped, so it adds no row and the next order takes the next free index.
        /// </summary>
        void AddOrderRow(OrderModel e)
        {
            if (e != null)
            {
                // Star height shares the grid's space evenly among rows, while the 32 minimum
                // keeps rows readable when there are many orders.
                RowDefinition row = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star), MinHeight = 32 };
                this.OrdersGrid.RowDefinitions.Add(row);
                // The row was just appended, so its index equals the previous row count: the third
                // order added gets index 2.
                int index = this.OrdersGrid.RowDefinitions.IndexOf(row);

                TextBlock tbdatetime = new TextBlock() {  Margin = new Thickness(5, 0, 0, 0), FontSize = 13 };
                Grid.SetRow(tbdatetime, index);
                Grid.SetColumn(tbdatetime, 0);

                TextBlock tbtradingdate = new TextBlock() { Text = e.DateTime, Margin = new Thickness(5, 0, 0, 0), FontSize = 13, TextAlignment = TextAlignment.Center };
                Grid.SetRow(tbtradingdate, index);
                Grid.SetColumn(tbtradingdate, 1);

                TextBlock tbStockcode = new TextBlock() { Text = e.StockCode, Margin = new Thickness(5, 0, 0, 0), FontSize = 13, TextAlignment = TextAlignment.Center };
                Grid.SetRow(tbStockcode, index);
                Grid.SetColumn(tbStockcode, 2);

                TextBlock tbstockname= new TextBlock() { Text = e.StockName, Margin = new Thickness(5, 0, 0, 0), FontSize =13, TextAlignment = TextAlignment.Center};
                Grid.SetRow(tbstockname, index);
                Grid.SetColumn(tbstockname, 3);

                TextBlock tbSide = new TextBlock() { Text = e.Side, Margin = new Thickness(5, 0, 0, 0), FontSize = 13, TextAlignment = TextAlignment.Center};
                // A side of "买入" (buy) is drawn red and "卖出" (sell) green; any other text keeps
                // the default foreground.
                if(e.Side=="买入")
                {
                    tbSide.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("Red"));
                }
                else if (e.Side == "卖出")
                {
                    tbSide.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("Green"));  
                }
                Grid.SetRow(tbSide, index);
                Grid.SetColumn(tbSide,4);
                
                TextBlock tbType = new TextBlock() { Text = e.Type, Margin = new Thickness(5, 0, 0, 0), FontSize = 13,TextAlignment=TextAlignment.Center};
                Grid.SetRow(tbType, index);
                Grid.SetColumn(tbType, 5);


                // Price, amount and commission pass the order's TpFlag to the formatter; volume is
                // cast to double first and formatted with its third flag false and no TpFlag.
                TextBlock tbVwap = new TextBlock() { Text = e.Vwap.ConvertToChineseUnitNumber(false, false, true, e.TpFlag), Margin = new Thickness(5, 0, 0, 0), FontSize = 13, TextAlignment = TextAlignment.Center };
                Grid.SetRow(tbVwap, index);
                Grid.SetColumn(tbVwap, 6);

                TextBlock tbVolume = new TextBlock() { Text =((double)e.Volume).ConvertToChineseUnitNumber(false, false, false), Margin = new Thickness(5, 0, 0, 0), FontSize = 13, TextAlignment = TextAlignment.Center };
                Grid.SetRow(tbVolume, index);
                Grid.SetColumn(tbVolume, 7);

                // Only the amount column gets a fixed custom foreground, which sets it apart from
                // the other cells.
                TextBlock tbAmount = new TextBlock() { Text = e.Amount.ConvertToChineseUnitNumber(false, false, true, e.TpFlag), Margin = new Thickness(5, 0, 0, 0), FontSize = 13, Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFBF80")), TextAlignment = TextAlignment.Center };
                Grid.SetRow(tbAmount, index);
                Grid.SetColumn(tbAmount, 8);


                TextBlock tbCommission = new TextBlock() { Text = e.Commission.ConvertToChineseUnitNumber(false, false, true, e.TpFlag), Margin = new Thickness(5, 0, 0, 0), FontSize = 13, TextAlignment = TextAlignment.Center };
                Grid.SetRow(tbCommission, index);
                Grid.SetColumn(tbCommission, 9);


                TextBlock tbStatus = new TextBlock() { Text = e.Status, Margin = new Thickness(5, 0, 0, 0), TextAlignment = TextAlignment.Center, FontSize=13 };
                Grid.SetRow(tbStatus, index);
                Grid.SetColumn(tbStatus, 10);


                // Placement comes from the Row and Column values set above, so the order in which
                // cells are added does not change the layout.
                this.OrdersGrid.Children.Add(tbdatetime);
                this.OrdersGrid.Children.Add(tbtradingdate);
                this.OrdersGrid.Children.Add(tbStockcode);
                this.OrdersGrid.Children.Add(tbstockname);
                this.OrdersGrid.Children.Add(tbSide);
                this.OrdersGrid.Children.Add(tbType);
                this.OrdersGrid.Children.Add(tbVwap);
                this.OrdersGrid.Children.Add(tbVolume);
                this.OrdersGrid.Children.Add(tbAmount);
                this.OrdersGrid.Children.Add(tbCommission);
                this.OrdersGrid.Children.Add(tbStatus);
            }
        }
    }
}
