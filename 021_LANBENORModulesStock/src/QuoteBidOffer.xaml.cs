/*
 * A WPF control that shows a stock's bid/ask depth and binds to a QuoteViewModel, which
 * SingletonManager shares under SingletonID. The first Loaded, or an earlier SetData call, fetches
 * that view model. Loaded also builds one context menu that switches between lots and amount, and
 * stores it in the view model. SetData sets the header and the thousand-level column from the
 * quote level and market, passes the quote on, and sets the margin-trade symbol from base-data
 * security attributes. The constructor registers with StockNoteManager for note updates, and
 * Dispose undoes that registration.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Windows.Controls;
using System.Windows;
using System.Linq;
using System.Windows.Input;

namespace LANBENOR.Modules.Stock
{
    public partial class QuoteBidOffer : UserControl, IDisposable, ISingleton
    {
        /// <summary>
        /// This stays null until the first Loaded or SetData call, which is why the note handlers
        /// check it before use.
        /// </summary>
        private QuoteViewModel _viewModel;
        /// <summary>
        /// This flag limits the setup in Loaded to one run, and tells SetSingletonID whether a view
        /// model has already been fetched under the old ID.
        /// </summary>
        private bool _isFirstLoad = true;
        private IBaseData _baseData = null;
        /// <summary>
        /// The owner sets this action, and it runs when the thousand-level button is pressed.
        /// </summary>
        public Action ThousandAction;
        public string SingletonID { get; set; }
        public QuoteBidOffer ()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps exactly one subscription, even if this
            // code runs more than once.
            this.Loaded -= QuoteBidOffer_Loaded;
            this.Loaded += QuoteBidOffer_Loaded;
            // This may be null; SetData checks it before reading SecStatInfoDic.
            _baseData = DataCenterContext.Get<IBaseData>(null);

            // 备注
            LazySingleton<StockNoteManager>.Instance.Register(StockNoteCallBack, this);
            // Both subscriptions keep this control referenced by StockNoteManager until Dispose
            // removes them.
            LazySingleton<StockNoteManager>.Instance.OnCacheDictChanged += Instance_OnCacheDictChanged;
        }
        void InitContextMenu()
        {
            ContextMenu contextMenu = new ContextMenu();
            MenuItem itemHandWay = new MenuItem();
            itemHandWay.Header = "显示手数";
            itemHandWay.IsCheckable = true;
            // Tag holds a bool, true for lots and false for amount; MenuItem_Click parses this
            // value and compares it across the items.
            itemHandWay.Tag = true;
            itemHandWay.Click += MenuItem_Click;
            contextMenu.Items.Add(itemHandWay);

            MenuItem itemAmountWay = new MenuItem();
            itemAmountWay.Header = "显示金额";
            itemAmountWay.IsCheckable = true;
            itemAmountWay.Tag = false;
            itemAmountWay.Click += MenuItem_Click;
            contextMenu.Items.Add(itemAmountWay);

            // The initial checks come from the view model's IsHandWay, so exactly one of the two
            // items starts checked.
            itemHandWay.IsChecked = _viewModel.IsHandWay;
            itemAmountWay.IsChecked = !_viewModel.IsHandWay;
            // The view model keeps the menu so that MenuItem_Click can get both items back through
            // GetContextMenu.
            _viewModel.AddContextMenu(contextMenu);
            // The bid tab and the ask tab share this one menu instance, so toggling on either
            // updates both.
            this.bidTap.ContextMenu = contextMenu;
            this.askTap.ContextMenu = contextMenu;
        }

        private void QuoteBidOffer_Loaded(object sender, RoutedEventArgs e)
        {
            if (_isFirstLoad)
            {
                _viewModel = SingletonManager<QuoteViewModel>.Instance(this.SingletonID);
                _viewModel._dispatcher = Dispatcher;
                DataContext = _viewModel;

                _isFirstLoad = false;

                InitContextMenu();
            }
        }

        public void Dispose()
        {
            LazySingleton<StockNoteManager>.Instance.UnRegister(StockNoteCallBack, this);
            LazySingleton<StockNoteManager>.Instance.OnCacheDictChanged -= Instance_OnCacheDictChanged;
        }

        public void SetSingletonID(string singletonId)
        {
            if (singletonId == this.SingletonID)
            {
                return;
            }
            // After the first load, the view model is already registered under the old ID, so
            // Replace re-keys it to the new one. Before that, storing the ID is enough, because
            // Loaded fetches with it.
            if (!_isFirstLoad)
            {
                SingletonManager<QuoteViewModel>.Replace(this.SingletonID, singletonId);
            }
            this.SingletonID = singletonId;
        }

        public void SetData(MQuote quote, bool reconnected = false)
        {
            // The Part1 column and the button text are reset first. Only a non-Level5 quote with
            // an SH code widens the column again.
            var part1 = this.GridCap?.ColumnDefinitions?.FirstOrDefault(x => x.Name == "Part1");
            if (part1 != null)
            {
                part1.Width = new GridLength(0, GridUnitType.Pixel);
            }
            this.BtnThousand.Text = "";

            if (DataCenterContext.QuoteLevel == Core.QuoteLevel.Level5)
            {
                if (part1 != null)
                {
                    part1.Width = new GridLength(0, GridUnitType.Pixel);
                }
                this.TbCapName.Text = "五档盘口";
            }
            else
            {
                // For example, outside Level5 an SH code gives Part1 a width of 2* and shows
                // "查看千档行情". Any other market, or a null quote, keeps the column at 0 pixels.
                if (quote != null && quote.SecCode.GetMarketType() == E_MARKET_TYPE.SH)
                {
                    if (part1 != null)
                    {
                        part1.Width = new GridLength(2, GridUnitType.Star);
                    }
                    this.BtnThousand.Text = "查看千档行情";
                }
                this.TbCapName.Text = "十档盘口";
            }

            // A reconnect goes through a separate view-model path. Before the first Loaded (the
            // panel's tab not shown yet) the view model is fetched here, so the tick list that
            // shares it still gets the stock.
            _viewModel = _viewModel ?? SingletonManager<QuoteViewModel>.Instance(this.SingletonID);
            // A reconnect goes through ReconnectedSetData instead of SetData. If no view model
            // could be fetched, the ?. skips both calls.
            if (reconnected)
            {
                _viewModel?.ReconnectedSetData(quote);
            }
            else
            {
                _viewModel?.SetData(quote);
            }

            // A null quote leaves the margin-trade symbol as it was.
            if (quote != null)
            {
                //是否支持融资
                bool isMarginTrade = false;
                bool isSpecialType = QuoteCore.IsSpecialType(quote.MarketNo, quote.StockType, quote.SecCode);
                
                this.marginTradeSymbol.BaseStockInfo = quote;
                this.marginTradeSymbol.IsMarginTrade = false;
                // For codes that IsCYB accepts, only margin-trade status sets visibility, and
                // isSpecialType is ignored. A failed lookup leaves isMarginTrade false, so the
                // symbol collapses.
                if (QuoteCore.IsCYB(quote.SecCode))
                {
                    if (_baseData != null && _baseData.SecStatInfoDic != null && _baseData.SecStatInfoDic.TryGetValue(quote.SecCode, out SecStatInfo stockStatInfo))
                    {
                        // With IsEnableCYB set, the SSA_SZXY_CYBINCLUDE attribute is checked
                        // first, and SSA_MARGINTRADE serves as a fallback; either one makes the
                        // stock marginable.
                        if (DataCenterContext.IsEnableCYB)
                        {
                            isMarginTrade = stockStatInfo?.stSecAttr?.mSecAttr?.ContainsKey((int)LANBENOR.Model.E_STOCK_ATTR.SSA_SZXY_CYBINCLUDE) == true; //最优先
                            if (!isMarginTrade)
                            {
                                isMarginTrade = stockStatInfo?.stSecAttr?.mSecAttr?.ContainsKey((int)LANBENOR.Model.E_STOCK_ATTR.SSA_MARGINTRADE) == true; //最后
                            }
                        }
                        else
                        {
                            isMarginTrade = stockStatInfo?.stSecAttr?.mSecAttr?.ContainsKey((int)LANBENOR.Model.E_STOCK_ATTR.SSA_MARGINTRADE) == true;
                        }
                        this.marginTradeSymbol.IsMarginTrade = isMarginTrade;
                    }
                    this.marginTradeSymbol.Visibility = isMarginTrade ? Visibility.Visible : Visibility.Collapsed;
                }
                else
                {
                    // For other codes, the symbol shows when the stock is marginable or a special
                    // type. Missing base data or a missing entry leaves the special-type check
                    // alone.
                    if (_baseData != null && _baseData.SecStatInfoDic != null)
                    {
                        if (_baseData.SecStatInfoDic.TryGetValue(quote.SecCode, out SecStatInfo stockStatInfo))
                        {
                            isMarginTrade = stockStatInfo?.stSecAttr?.mSecAttr?.ContainsKey((int)LANBENOR.Model.E_STOCK_ATTR.SSA_MARGINTRADE) == true;
                            this.marginTradeSymbol.IsMarginTrade = isMarginTrade;
                            this.marginTradeSymbol.Visibility = isMarginTrade || isSpecialType ? Visibility.Visible : Visibility.Collapsed;
                        }
                        else
                        {
                            this.marginTradeSymbol.Visibility = isSpecialType ? Visibility.Visible : Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        this.marginTradeSymbol.Visibility = isSpecialType ? Visibility.Visible : Visibility.Collapsed;
                    }
                }
            }
        }

        private void SelfButton_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.SaveSelfStock();
        }
        private void BtnThousand_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ThousandAction?.Invoke();
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {

        }

        private void BtnAlert_Click(object sender, RoutedEventArgs e)
        {
            if (sender is IconButton)
            {
                // This opens the alert dialog modally, owned by the main window, for the stock
                // code currently held by the view model.
                AlertWindow aw = AlertWindow.GetAlertWindow();
                aw.Owner = LANBENOR.DataCenter.DataCenterContext.MainWindow;
                aw.SetOwnerActivateOnClosed();
                aw.SetData(_viewModel.SecStockCode);
                aw.ShowDialog();
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem clickItem = sender as MenuItem;
            // A menu item without a tag is ignored; the items built in InitContextMenu always
            // carry a bool tag.
            if (clickItem.Tag == null)
            {
                return;
            }
            if (bool.TryParse(clickItem.Tag.ToString(), out bool value))
            {
                ContextMenu contextMenu = _viewModel.GetContextMenu();
                if (contextMenu != null)
                {
                    // This acts like a radio group: the item whose tag equals the clicked value is
                    // checked, and the other is cleared.
                    foreach (MenuItem mi in contextMenu.Items)
                    {
                        if ((bool)mi.Tag == value)
                        {
                            mi.IsChecked = true;
                        }
                        else
                        {
                            mi.IsChecked = false;
                        }
                    }
                }
                // The lots-or-amount choice is saved to the global settings even when the view
                // model has no menu to update.
                LANBENOR.Utility.Singleton<LANBENOR.DataCenter.GlobalSettingsManager>.Instance.UpdateHandOrAmountWay(value);
            }
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Window window = Window.GetWindow(this);
            if (window != null)
            {
                StockNotesPanel.ShowWindow(window, true, _viewModel?.SecStockCode);
            }
        }

        /// <summary>
        /// 同一股票备注信息改变，需要刷新
        /// </summary>
        private void Instance_OnCacheDictChanged()
        {
            if (_viewModel != null)
            {
                // Another panel may have changed the note for the same stock, so note visibility
                // is re-checked for the current code.
                _viewModel.CheckShowNote(_viewModel.SecStockCode);
            }
        }

        /// <summary>
        /// 行情备注
        /// </summary>
        /// <param name="tsn"></param>
        private void StockNoteCallBack(TStockNote tsn)
        {
            // The callback receives notes for every stock, so only a note whose SecCode matches
            // the displayed stock is applied.
            if (_viewModel != null && _viewModel.SecStockCode == tsn.SecCode)
            {
                _viewModel.StockNote = tsn.StockNote;
                // The note box shows only when the note text is not null according to the IsNull
                // extension.
                _viewModel.IsShowNote = !tsn.StockNote.IsNull();
                _viewModel.StockNoteColor = tsn.StockNoteColor;
            }
        }

        private void BtnCpbj_Click(object sender, RoutedEventArgs e)
        {
            // The group GUID from the first SecStockListGrid in the enclosing MainPanel is passed
            // to StockNoteManager before the notes panel opens. Without a grid, the previous GUID
            // stays in place.
            var mainPanel = this.FindVisualParent<MainPanel>();
            SecStockListGrid secStockListGrid = mainPanel?.FindFirstVisualChild<SecStockListGrid>();
            if (secStockListGrid != null)
            {
                LazySingleton<StockNoteManager>.Instance.GroupGuid = secStockListGrid.GetGroupGuid();
            }
            Window window = Window.GetWindow(this);
            if (window != null)
            {
                StockNotesPanel.ShowWindow(window, true, _viewModel?.SecStockCode);
            }
        }
    }
}
