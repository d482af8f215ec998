/*
 * Shows one kind of financial report as a grid whose rows are fixed labels and whose columns are
 * report periods, five at a time, paged with left and right arrows. Setting Type picks a strategy
 * that builds the column header, the row labels and the data columns. The row labels become radio
 * buttons that raise RowSelected. On the first Loaded the control takes its FinancialViewModel
 * from SingletonManager by SingletonID and redraws the first page when DataLoaded reports a new
 * period. Index and Amount are shared by the arrow handlers, the load handler and ClearData to
 * track the visible page against the total.
 */
namespace LANBENOR.Modules.Stock
{
    using LANBENOR.Utility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using LANBENOR.Model;

    /// <summary>
    /// FinancialGrid.xaml 的交互逻辑
    /// </summary>
    public partial class FinancialGrid : UserControl, IStockInfo, ISingleton
    {
        #region 属性

        /// <summary>
        /// Picked in SetType from Type. Init and SetType read it without a null check, so Type must
        /// be set before Init runs.
        /// </summary>
        private IFinancialData Strategy
        {
            get;
            set;
        }
        /// <summary>
        /// 单件标识
        /// </summary>
        public string SingletonID { get; set; }

        private FinancialViewModel ViewModel
        {
            get;
            set;
        }

        /// <summary>
        /// Amount is the period total that the view model reports for this type. Index is the
        /// offset passed to Strategy.MoveNext for the visible page.
        /// </summary>
        private int Amount;
        private int Index;

        public FinancialType Type
        {
            get { return (FinancialType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        public static readonly DependencyProperty TypeProperty =
            DependencyProperty.Register("Type", typeof(FinancialType), typeof(FinancialGrid), new PropertyMetadata(FinancialType.Null, OnFinancialTypeChanged));

        /// <summary>
        /// The first selectable row button made by SetRowHead. Init checks it to put the selection
        /// back to the default row.
        /// </summary>
        public RadioButton DefalutRadioButton { get; set; }

        public string SecCode { get; set; }

        public string RequestGuid { get; private set; }

        #endregion

        private static void OnFinancialTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FinancialGrid root = d as FinancialGrid;
            if (root != null)
            {
                if (e.NewValue is FinancialType)
                {
                    FinancialType type = (FinancialType)e.NewValue;
                    root.SetType(type);
                }
            }
        }

        #region 路由事件

        /// <summary>
        /// 定义一个事件
        /// </summary>
        [Description("行选中事件")]
        public event RowSelectedEventHandle RowSelected
        {
            add { this.AddHandler(RowSelectedEvent, value); }
            remove { this.RemoveHandler(RowSelectedEvent, value); }
        }

        // 触发事件，也就是包装了调用了一下RaiseEvent
        protected virtual void OnRowSelected(RowSelectedEventArgs args)
        {
            // Stamps the registered event and this control as source. With Direct routing, only
            // handlers attached to this grid receive it.
            args.RoutedEvent = FinancialGrid.RowSelectedEvent;
            args.Source = this;
            this.RaiseEvent(args);
        }
        // 定义一个事件;
        public static readonly System.Windows.RoutedEvent RowSelectedEvent = EventManager.RegisterRoutedEvent("RowSelected", RoutingStrategy.Direct, typeof(RowSelectedEventHandle), typeof(FinancialGrid));

        #endregion

        /// <summary>
        /// 当前选中的行
        /// </summary>
        public string Title
        {
            // Falls back to the strategy's default model when no row has been picked or the picked
            // row has no title.
            get { return string.IsNullOrEmpty(Model?.Title) ? Strategy?.DefalutModel?.Title : Model?.Title; }
        }
        public FinancialHeadModel Model { get; private set; }

        private int ReportDateType { get; set; }

       

        /// <summary>
        /// Guards the one-time setup in FinancialGrid_Loaded. It also tells SetSingletonID whether
        /// a view model is already bound.
        /// </summary>
        private bool _isFirstLoad = true;

        public FinancialGrid()
        {
            this.InitializeComponent();
            // Removing the handler before adding it keeps a single subscription.
            Loaded -= FinancialGrid_Loaded;
            Loaded += FinancialGrid_Loaded;
            Strategy = null;
        }

        private void FinancialGrid_Loaded(object sender, RoutedEventArgs e)
        {
            if (_isFirstLoad)
            {
                // An ID set before the first Loaded is used directly here. Later changes go
                // through Replace in SetSingletonID.
                ViewModel = SingletonManager<FinancialViewModel>.Instance(SingletonID);

                //注册数据加载完成事件
                ViewModel.DataLoaded -= this.FinancialDataLoaded;
                ViewModel.DataLoaded += this.FinancialDataLoaded;

                if (Strategy != null)
                {
                    // A strategy created earlier by SetType gets the same ID, so both read the
                    // same view model.
                    Strategy.SingletonID = this.SingletonID;
                }
                _isFirstLoad = false;
            }
        }

        /// <summary>
        /// A repeated ID does nothing. Before the first Loaded only the stored ID changes.
        /// Afterwards the singleton is moved from the old ID to the new one and the strategy
        /// follows.
        /// </summary>
        public void SetSingletonID(string singletonId)
        {
            if (singletonId == SingletonID)
            {
                return;
            }
            if (!_isFirstLoad)
            {
                SingletonManager<FinancialViewModel>.Replace(SingletonID, singletonId);
                if (Strategy != null)
                {
                    Strategy.SingletonID = singletonId;
                }
            }
            SingletonID = singletonId;
        }


        /// <summary>
        /// 数据加载成功，更新界面
        /// </summary>
        /// <param name="type"></param>
        private void FinancialDataLoaded(FinancialType type)
        {
            // Runs the update on the control's dispatcher thread, whatever thread raised
            // DataLoaded.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (type == this.Type)
                {//类型相同时才处理
                    // Loads for other report types, and loads for the period already drawn, leave
                    // the current page as it is.
                    if (ReportDateType != ViewModel?.ReportDateType)
                    {//重新加载
                        ClearData();
                        // The period counts as shown only once it has rows, so a later load
                        // that brings them still redraws.
                        if (Strategy?.GetListCount() > 0)
                            ReportDateType = ViewModel.ReportDateType;
                        this.Amount = ViewModel.GetAmount(type:type);
                        Strategy?.InitData();

                        // More periods than one five-column page exist, so the right arrow
                        // appears. For example, Amount 8 shows it and Amount 5 does not.
                        if (Amount > 5)
                        {
                            this.Lb_right.Visibility = Visibility.Visible;
                        }
                        Index = 0;
                    }
                }
            }));
        }

        /// <summary>
        /// Acts only for a new code. It issues a new 32-digit RequestGuid, empties the data area so
        /// the next DataLoaded redraws, and resets the selection to the default row.
        /// </summary>
        public void Init(string secCode)
        {
            if (secCode != SecCode)
            {
                this.ReportDateType = -1;
                SecCode = secCode;
                RequestGuid = Guid.NewGuid().ToString("N");
                InitData();
                Model = Strategy.DefalutModel;
                DefalutRadioButton.IsChecked = true;
            }
        }

        public void InitData()
        {
            ClearData();
        }

        /// <summary>
        /// Clears the row labels and then builds the strategy for the type. Null and unlisted
        /// values leave Strategy unchanged. The strategy's RowHeader list becomes the labels.
        /// </summary>
        protected void SetType(FinancialType type)
        {
            this.Grid_RowHeader.RowDefinitions.Clear();
            this.Grid_RowHeader.Children.Clear();
            switch (type)
            {
                case FinancialType.MainIndicator:
                    Strategy = new MainIndicatorStrategy();
                    break;
                case FinancialType.IncomeStatement:
                    Strategy = new IncomeStatementStrategy();
                    break;
                case FinancialType.AssetsAndLiabilities:
                    Strategy = new AssetsAndLiabilitiesStrategy();
                    break;
                case FinancialType.CashFlow:
                    Strategy = new CashFlowStrategy();
                    break;
                case FinancialType.Null:
                    break;
                default:
                    break;
            }
            if (Strategy != null)
            {
                Strategy.Init(Grid_ColumnHeader, Grid_RowData);
                Strategy.InitHeader();
                SetRowHead(Strategy.RowHeader);
            }
        }

        /// <summary>
        /// Adds a 28-pixel row to both the label grid and the data grid for each head, keeping them
        /// aligned. Heads without a MemberPath, such as section titles, become plain text.
        /// </summary>
        public void SetRowHead(List<FinancialHeadModel> heads)
        {
            bool loadFirst = false;//默认选中列表项只有第一次有效，后续再加载无效
            heads?.ForEach(x =>
            {
                RowDefinition row = new RowDefinition() { Height = new GridLength(28, GridUnitType.Pixel) };
                this.Grid_RowHeader.RowDefinitions.Add(row);
                int index = this.Grid_RowHeader.RowDefinitions.IndexOf(row);

                {
                   
                    FrameworkElement groupHead;
                    if (!string.IsNullOrEmpty(x.MemberPath))
                    {
                        RadioButton rb = new RadioButton
                        {
                            Content = x.Dispaly,
                            Tag = x.MemberPath,
                            IsChecked = !loadFirst
                        };
                        groupHead = rb;
                        if (!loadFirst)
                        {
                            this.DefalutRadioButton = rb;
                            loadFirst = true;
                        }
                        // On mouse press, stores the row's head as Model and raises RowSelected
                        // with the current Type.
                        rb.PreviewMouseLeftButtonDown += (s, e) =>
                        {
                            this.Model = x;
                            RowSelectedEventArgs args = new RowSelectedEventArgs(this.Type, x);
                            OnRowSelected(args);
                        };
                    }
                    else
                    {
                        groupHead = new TextBlock() { Text = x.Dispaly, Tag = x.MemberPath };
                    }

                    Grid.SetColumn(groupHead, 0);
                    Grid.SetRow(groupHead, index);
                    this.Grid_RowHeader.Children.Add(groupHead);


                    RowDefinition data = new RowDefinition() { Height = new GridLength(28, GridUnitType.Pixel) };
                    this.Grid_RowData.RowDefinitions.Add(data);
                }
            });
            LANBENOR.ControlsLibrary.GridHelper.ShowGridBorder(this.Grid_RowHeader);
        }
        public void ClearData()
        {
            // Only columns and cells are removed. The row definitions from SetRowHead stay, so the
            // labels still line up.
            Grid_ColumnHeader.ColumnDefinitions.Clear();
            Grid_ColumnHeader.Children.Clear();
            Grid_RowData.ColumnDefinitions.Clear();
            Grid_RowData.Children.Clear();
            Lb_left.Visibility = Visibility.Collapsed;
            Lb_right.Visibility = Visibility.Collapsed;
            // Amount and Index are reset together with the arrows, so paging starts again from the
            // emptied grid, and the next load redraws it.
            Amount = 0;
            Index = 0;
            ReportDateType = -1;
        }

        /// <summary>
        /// Advances one period and redraws while Index+5 is below the loaded count. When the page
        /// reaches the last loaded period and Amount is larger, the next batch is requested.
        /// Example: count 10 and Amount 20 at Index 4 redraws and requests more. At Index 5 nothing
        /// is drawn and the right arrow hides.
        /// </summary>
        private void OnRightMove_Click(object sender, RoutedEventArgs e)
        {
            Lb_left.Visibility = Visibility.Visible;
            if (Strategy != null)
            {
                //移到左边了
                Index++;
                int count = Strategy.GetListCount();
                if ((Index + 5) < count)
                {
                    Strategy.MoveNext(Index);//5个一页
                    if ((Index + 5 + 1) == count && count < Amount)//除了第一行表头外，还有5个刷新界面，但是下一个index已经不够5个要拉取数据了
                    {
                        ViewModel?.LoadNextData(type: this.Type);
                    }
                }
                else
                {
                    // At the true end the last page is still drawn. For example, Amount 10 and
                    // count 10 at Index 5 draws periods from offset 5.
                    if ((Index + 5) == Amount)
                    {
                        Strategy?.MoveNext(Index);
                    }
                    Lb_right.Visibility = Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Steps back one period and redraws. When Index reaches 0 the first page is drawn and the
        /// left arrow hides.
        /// </summary>
        private void OnLeftMove_Click(object sender, RoutedEventArgs e)
        {
            Lb_right.Visibility = Visibility.Visible;
            if (Strategy != null)
            {
                //移到上一个界面
                Index--;
                if (Index > 0)
                {
                    Strategy.MoveNext(Index);
                }
                else
                {
                    if (Index == 0)
                    {
                        Strategy.MoveNext(Index);
                    }
                    Lb_left.Visibility = Visibility.Collapsed;
                }
            }
        }
    }

    /// <summary>
    /// 重写事件参数
    /// </summary>
    public class RowSelectedEventArgs : RoutedEventArgs
    {
        public RowSelectedEventArgs()
        {
        }
        public RowSelectedEventArgs(FinancialType type, FinancialHeadModel model)
        {
            Type = type;
            Model = model;
        }

        public FinancialHeadModel Model { get; set; }

        public FinancialType Type
        {
            get;
            set;
        }
    }
}
