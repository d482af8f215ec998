using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Modules.Stock.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// View model of one stock page (one per window id): the trade/transaction lists of QuoteTransViewModel plus
    /// the last snapshot, the price-tick table, the stock note and the shared hand/amount context menu.
    /// </summary>
    public class QuoteViewModel : QuoteTransViewModel
    {
        public Dispatcher _dispatcher;

        /// <summary>
        /// Last snapshot received for SecStockCode; never null.
        /// </summary>
        public SecQuote _lastQuote = new SecQuote();

        public event Action QuoteInited;

        public event Action QuoteUpdated;

        public event Action TransAdded;

        private ContextMenu _contextMenu;
        private QuotePriceTickData _priceTickData = new QuotePriceTickData();
        private List<QuotePriceTickItemModel> _priceTickList;
        private int _priceTickDisplayCount;

        public QuoteViewModel()
        {
            TradeInited += (s, e) => TransAdded?.Invoke();
        }

        /// <summary>
        /// True: volumes shown in hands; false: in amounts (global setting).
        /// </summary>
        public bool IsHandWay => Singleton<GlobalSettingsManager>.Instance.GetHandOrAmountWay();

        private ObservableCollection<QuotePriceTickItemModel> _priceTickSource = new ObservableCollection<QuotePriceTickItemModel>();
        public ObservableCollection<QuotePriceTickItemModel> PriceTickSource
        {
            get { return _priceTickSource; }
            set { _priceTickSource = value; OnPropertyChanged(() => PriceTickSource); }
        }

        private List<QuoteGearModel> _bidList = new List<QuoteGearModel>();
        /// <summary>The snapshot's bid levels (买1, 买2, ...), shown by QuoteBidOffer's bidTap.</summary>
        public List<QuoteGearModel> BidList
        {
            get { return _bidList; }
            set { _bidList = value; OnPropertyChanged(() => BidList); }
        }

        private List<QuoteGearModel> _askList = new List<QuoteGearModel>();
        /// <summary>The snapshot's ask levels (卖1, 卖2, ...), shown by QuoteBidOffer's askTap.</summary>
        public List<QuoteGearModel> AskList
        {
            get { return _askList; }
            set { _askList = value; OnPropertyChanged(() => AskList); }
        }

        private string _stockNote;
        public string StockNote
        {
            get { return _stockNote; }
            set { _stockNote = value; OnPropertyChanged(() => StockNote); }
        }

        private bool _isShowNote;
        public bool IsShowNote
        {
            get { return _isShowNote; }
            set { _isShowNote = value; OnPropertyChanged(() => IsShowNote); }
        }

        private string _stockNoteColor;
        public string StockNoteColor
        {
            get { return _stockNoteColor; }
            set { _stockNoteColor = value; OnPropertyChanged(() => StockNoteColor); }
        }

        public new void SetData(MQuote quote)
        {
            if (quote == null)
            {
                return;
            }
            string oldCode = SecStockCode;
            base.SetData(quote);
            if (!string.IsNullOrEmpty(oldCode) && oldCode != quote.SecCode)
            {
                QuoteCore.UnSubscribe(oldCode, this, OnQuote);
            }
            _lastQuote = quote.Snapshot ?? QuoteCore.GetQuote(quote.SecCode) ?? new SecQuote();
            _priceTickData = new QuotePriceTickData();
            _priceTickList = null;
            UpdatePriceTickData(_lastQuote);
            CheckShowNote(quote.SecCode);
            QuoteCore.Subscribe(quote.SecCode, this, OnQuote);
            QuoteInited?.Invoke();
        }

        /// <summary>
        /// After a reconnect the page loads its stock again from the start.
        /// </summary>
        public void ReconnectedSetData(MQuote quote)
        {
            SetData(quote);
        }

        private void OnQuote(SecQuote quote)
        {
            if (quote == null || quote.sDtSecCode != SecStockCode)
            {
                return;
            }
            _lastQuote = quote;
            UpdatePriceTickData(quote);
            QuoteUpdated?.Invoke();
        }

        /// <summary>
        /// Feeds a snapshot into the price-tick table; null only re-shows the rows already computed.
        /// </summary>
        public void UpdatePriceTickData(SecQuote quote)
        {
            if (quote != null)
            {
                _priceTickList = _priceTickData.HandleL1Quote(quote) ?? _priceTickList;
                var bids = Gears("买", quote.vBuyp, quote.vBuyv, quote);
                var asks = Gears("卖", quote.vSellp, quote.vSellv, quote);
                OnDispatcher(() => { BidList = bids; AskList = asks; });
            }
            if (_priceTickList == null)
            {
                return;
            }
            var rows = _priceTickDisplayCount > 0 ? _priceTickList.Take(_priceTickDisplayCount) : _priceTickList;
            OnDispatcher(() => PriceTickSource = new ObservableCollection<QuotePriceTickItemModel>(rows));
        }

        private void OnDispatcher(Action show)
        {
            if (_dispatcher == null || _dispatcher.CheckAccess())
                show();
            else
                _dispatcher.BeginInvoke(show);
        }

        /// <summary>
        /// One order-book row per price level of one side of the snapshot, with its volume and the stock's
        /// price precision (iTpFlag).
        /// </summary>
        private static List<QuoteGearModel> Gears(string side, List<float> prices, List<long> volumes, SecQuote quote)
        {
            return (prices ?? new List<float>()).Select((price, i) => new QuoteGearModel
            {
                Title = side + (i + 1),
                Price = price,
                ClosePrice = quote.fClose,
                Amount = volumes != null && i < volumes.Count ? volumes[i] : 0,
                Digit = quote.iTpFlag,
            }).ToList();
        }

        public void UpdatePriceTickDisplayCount(int count)
        {
            _priceTickDisplayCount = count;
            UpdatePriceTickData(null);
        }

        public void AddContextMenu(ContextMenu contextMenu)
        {
            _contextMenu = contextMenu;
        }

        public ContextMenu GetContextMenu()
        {
            return _contextMenu;
        }

        /// <summary>
        /// Adds the stock to the default watchlist, or removes it when it is already there.
        /// </summary>
        public void SaveSelfStock()
        {
            if (string.IsNullOrEmpty(SecStockCode))
            {
                return;
            }
            var info = new GroupInfo(string.Empty) { vProSecInfo = new List<ProSecInfo> { new ProSecInfo { sDtSecCode = SecStockCode } } };
            var selected = DataCenterContext.Get<IBaseData>().SelfSelectedStock?.vProSecInfo?.Find(p => p.sDtSecCode == SecStockCode && !p.isDel) != null;
            if (selected)
            {
                DataCenterContext.Get<IPortfolioService>().DelPortfolio(info);
            }
            else if (DataCenterContext.Get<IBaseData>().CheckAmount(string.Empty, new List<string> { SecStockCode }))
            {
                DataCenterContext.Get<IPortfolioService>().AddPortfolio(info);
            }
        }

        /// <summary>
        /// Shows the note saved for the stock, if any.
        /// </summary>
        public void CheckShowNote(string secCode)
        {
            TStockNote note = LazySingleton<StockNoteManager>.Instance.GetNote(secCode);
            StockNote = note?.StockNote;
            StockNoteColor = note?.StockNoteColor;
            IsShowNote = !string.IsNullOrEmpty(note?.StockNote);
        }
    }
}
