/*
 * Holds one stock row for a simple quote board and turns raw change values into display strings.
 * The constructor copies identity and snapshot from an MQuote. If no snapshot was supplied,
 * Snapshot fetches one lazily through QuoteCore using SecCode. Setting Increasement or
 * IncreasePercent also writes the matching display string, and the Snapshot status decides whether
 * a zero shows as "--". PricePrecisionFormat has to be set before Increasement, because the format
 * is read at the moment the value is assigned.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System.Windows.Media;

namespace LANBENOR.Modules.Stock.Model
{
    public class QuoteSimpleBoardModel : ViewModelBase, IStock
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        #region 构造方法
        public QuoteSimpleBoardModel() { }

        /// <summary>
        /// Copies the fields one by one; Snapshot is assigned last, straight into the backing
        /// field, so no lookup happens here even if quote.Snapshot is null.
        /// </summary>
        public QuoteSimpleBoardModel(MQuote quote)
        {
            this.StockCode = quote.StockCode;
            this.StockName = quote.StockName;
            this.MarketNo = quote.MarketNo;
            this.SecCode = quote.SecCode;
            this.Snapshot = quote.Snapshot;
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// Numeric format string used only when Increasement is assigned; a null value gives the
        /// general decimal format.
        /// </summary>
        public string PricePrecisionFormat { get; set; }
        /// <summary>
        /// Backing store for Snapshot, kept as a private auto-property.
        /// </summary>
        private SecQuote _snapshot { get; set; }
        /// <summary>
        /// Loaded lazily on first read only when SecCode is set; with no SecCode it stays null and
        /// the Increasement and IncreasePercent setters then treat it as not in continuous auction.
        /// </summary>
        public SecQuote Snapshot
        {
            get
            {
                // A non-null result is cached. If QuoteCore returns null, the lookup runs again on
                // the next read.
                if (_snapshot == null && !SecCode.IsNull())
                {
                    _snapshot = QuoteCore.GetQuote(SecCode);
                }
                return _snapshot;
            }
            set
            {
                _snapshot = value;
            }
        }
        private string _SecCode;
        public string SecCode
        {
            get { return _SecCode; }
            set
            {
                _SecCode = value;
                OnPropertyChanged(() => SecCode);
            }
        }
        private string _StockName;
        public string StockName
        {
            get { return _StockName; }
            set
            {
                _StockName = value;
                OnPropertyChanged(() => StockName);
            }
        }
        private string _StockCode;
        public string StockCode
        {
            get { return _StockCode; }
            set
            {
                _StockCode = value;
                OnPropertyChanged(() => StockCode);
            }
        }

        /// <summary>
        /// Auto-property without notification; bindings to it do not refresh when it changes.
        /// </summary>
        public long StockReceivedTimeStamp { get; set; }

        private string _StockPrice;
        public string StockPrice
        {
            get { return _StockPrice; }
            set
            {
                _StockPrice = value;
                OnPropertyChanged(() => StockPrice);
            }
        }

        private decimal _Increasement;
        public decimal Increasement
        {
            get { return _Increasement; }
            set
            {
                _Increasement = value;
                OnPropertyChanged(() => Increasement);

                // Reading Snapshot here can trigger the lazy QuoteCore lookup. A zero change
                // outside continuous auction, or with no snapshot at all, shows "--". Otherwise
                // positive values get a "+" sign; with "F2", 0.5 gives "+0.50" and -0.5 gives
                // "-0.50". A zero during continuous auction gives "0.00".
                IncreasementString = Snapshot?.eSecStatus != SecStatus.CONTINUOUS_AUCTION && Increasement == 0 ?
                    "--" : string.Format(Increasement > 0 ? "+{0}" : "{0}", Increasement.ToString(PricePrecisionFormat));
            }
        }

        private string _IncreasementString;
        public string IncreasementString
        {
            get { return _IncreasementString; }
            set
            {
                _IncreasementString = value;
                OnPropertyChanged(() => IncreasementString);
            }
        }

        private decimal _IncreasePercent;
        public decimal IncreasePercent
        {
            get { return _IncreasePercent; }
            set
            {
                _IncreasePercent = value;
                OnPropertyChanged(() => IncreasePercent);
                // Same rule as Increasement, but always formatted with two decimals and a percent
                // sign: 1.234 gives "+1.23%", -2 gives "-2.00%", and 0 outside continuous auction
                // gives "--".
                IncreasePercentString = Snapshot?.eSecStatus != SecStatus.CONTINUOUS_AUCTION && IncreasePercent == 0 ?
                    "--" : string.Format(IncreasePercent > 0 ? "+{0}%" : "{0}%", IncreasePercent.ToString("f2"));
            }
        }

        private string _IncreasePercentString;
        public string IncreasePercentString
        {
            get { return _IncreasePercentString; }
            set
            {
                _IncreasePercentString = value;
                OnPropertyChanged(() => IncreasePercentString);
            }
        }
        private Brush _Foreground;
        public Brush Foreground
        {
            get { return _Foreground; }
            set
            {
                _Foreground = value;
                OnPropertyChanged(() => Foreground);
            }
        }

        private int _MarketNo;
        public int MarketNo
        {
            get { return _MarketNo; }
            set
            {
                _MarketNo = value;
                OnPropertyChanged(() => MarketNo);
            }
        }

        private string _Mic;
        public string Mic
        {
            get { return _Mic; }
            set
            {
                _Mic = value;
                OnPropertyChanged(() => Mic);
            }
        }
        private Brush _RemindBackground;
        public Brush RemindBackground
        {
            get { return _RemindBackground; }
            set
            {
                _RemindBackground = value;
                OnPropertyChanged(() => RemindBackground);
            }
        }

        /// <summary>
        /// Flag raised with change notification; nothing in this class sets it from the quote data.
        /// </summary>
        private bool _IsWorthChanged;
        public bool IsWorthChanged
        {
            get { return _IsWorthChanged; }
            set
            {
                _IsWorthChanged = value;
                OnPropertyChanged(() => IsWorthChanged);
            }
        }
        #endregion
    }
}
