/*
 * Builds one row of stock data for signal and reminder lists from several server message types.
 * Each SetData overload copies the fields its source carries and leaves the rest untouched, so one
 * instance can be filled from a signal and later refreshed from a quote. The signal overloads
 * derive code, security type and market from the security code through ComponetConvert. The quote
 * overloads only update price, ratio and market value fields. Star images are loaded once per URI
 * and shared by all instances through a static cache.
 */
using LANBENOR.Core;
using LANBENOR.Utility;
using System;
using System.Collections.Concurrent;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LANBENOR.Model
{
    /// <summary>
    /// Most setters raise a change notification, so a bound view updates field by field as SetData
    /// assigns them. The three auto properties below and ShortSpell do not.
    /// </summary>
    public class MUnivereSignal : ViewModelBase, IStock, IStockRemind
    {
        /// <summary>
        /// These three plain properties raise no change notification, and no SetData overload
        /// assigns them.
        /// </summary>
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }


        /// <summary>
        /// Static, so all instances share one image per URI. The concurrent dictionary tolerates
        /// lookups and adds from several threads, and nothing here removes entries.
        /// </summary>
        private static ConcurrentDictionary<string, BitmapImage> starImages = new ConcurrentDictionary<string, BitmapImage>();
        private string _secCode;

        public string SecCode
        {
            get { return _secCode; }
            set { _secCode = value; base.OnPropertyChanged("SecCode"); }
        }

        private string _stockCode;

        public string StockCode
        {
            get { return _stockCode; }
            set { _stockCode = value; base.OnPropertyChanged("StockCode"); }
        }

        private string _stockName;
        /// <summary>
        /// 股票名称
        /// </summary>
        public string StockName
        {
            get { return _stockName; }
            set { _stockName = value; base.OnPropertyChanged("StockName"); }
        }

        private int _stockType;
        /// <summary>
        /// Integer form of the security type returned by ComponetConvert.GetSecType.
        /// </summary>
        public int StockType
        {
            get { return _stockType; }
            set { _stockType = value; base.OnPropertyChanged("StockType"); }
        }

        /// <summary>
        /// Starts at 99 until a SetData overload that takes a security code sets it. The
        /// NFQuoteSortDesc and SecQuote overloads leave it unchanged.
        /// </summary>
        private int _marketNo = 99;
        public int MarketNo
        {
            get { return _marketNo; }
            set { _marketNo = value; base.OnPropertyChanged("MarketNo"); }
        }

        private int _secStatus;
        public int SecStatus
        {
            get { return _secStatus; }
            set { _secStatus = value; base.OnPropertyChanged("SecStatus"); }
        }

        /// <summary>
        /// Held as a fraction, not a percentage: a price of 10.5 against a previous close of 10
        /// gives 0.05.
        /// </summary>
        private float _changePct;
        /// <summary>
        /// 涨幅
        /// </summary>
        public float ChangePct
        {
            get { return _changePct; }
            set { _changePct = value; base.OnPropertyChanged("ChangePct"); }
        }

        private float _now;
        /// <summary>
        /// 现价
        /// </summary>
        public float Now
        {
            get { return _now; }
            set { _now = value; base.OnPropertyChanged("Now"); }
        }

        private float _close;
        /// <summary>
        /// 昨收
        /// </summary>
        public float Close
        {
            get { return _close; }
            set { _close = value; base.OnPropertyChanged("Close"); }
        }

        /// <summary>
        /// Set only from NFQuoteSortDesc, as super plus big inflows minus super plus big outflows.
        /// </summary>
        private float _mainNetBuyAmount;
        /// <summary>
        /// 主力净额
        /// </summary>
        public float MainNetBuyAmount
        {
            get { return _mainNetBuyAmount; }
            set { _mainNetBuyAmount = value; base.OnPropertyChanged("MainNetBuyAmount"); }
        }

        /// <summary>
        /// Held as a ratio; MainNetBuyVolString shows the same value times 100.
        /// </summary>
        private float _mainNetBuyVol;
        /// <summary>
        /// 主力净占比 
        /// </summary>

        public float MainNetBuyVol
        {
            get { return _mainNetBuyVol; }
            set { _mainNetBuyVol = value; base.OnPropertyChanged("MainNetBuyVol"); }
        }

        /// <summary>
        /// Two-decimal text of the net ratio times 100, so 0.1234 becomes 12.34.
        /// </summary>
        private string _mainNetBuyVolString;

        public string MainNetBuyVolString
        {
            get { return _mainNetBuyVolString; }
            set { _mainNetBuyVolString = value; base.OnPropertyChanged(() => MainNetBuyVolString); }
        }


        private float _changePctMin5;
        /// <summary>
        /// 5分涨速
        /// </summary>
        public float ChangePctMin5
        {
            get { return _changePctMin5; }
            set { _changePctMin5 = value; base.OnPropertyChanged("ChangePctMin5"); }
        }

        private float _turnoverRatio;
        /// <summary>
        /// 换手率
        /// </summary>
        public float TurnoverRatio
        {
            get { return _turnoverRatio; }
            set { _turnoverRatio = value; base.OnPropertyChanged("TurnoverRatio"); }
        }

        private float _volRatio;
        /// <summary>
        /// 量比
        /// </summary>
        public float VolRatio
        {
            get { return _volRatio; }
            set { _volRatio = value; base.OnPropertyChanged("VolRatio"); }
        }

        /// <summary>
        /// Day range over the previous close as a fraction: high 11, low 10 and previous close 10
        /// give 0.1. It is zero when the previous close is zero.
        /// </summary>
        private float _amplitude;
        /// <summary>
        /// 振幅
        /// </summary>
        public float Amplitude
        {
            get { return _amplitude; }
            set { _amplitude = value; base.OnPropertyChanged("Amplitude"); }
        }

        private float _flowMarketValue;
        /// <summary>
        /// 流通市值
        /// </summary>
        public float FlowMarketValue
        {
            get { return _flowMarketValue; }
            set { _flowMarketValue = value; base.OnPropertyChanged("FlowMarketValue"); }
        }

        private float _totalMarketValue;
        /// <summary>
        /// 总市值
        /// </summary>

        public float TotalMarketValue
        {
            get { return _totalMarketValue; }
            set { _totalMarketValue = value; base.OnPropertyChanged("TotalMarketValue"); }
        }

        /// <summary>
        /// No SetData overload assigns it.
        /// </summary>
        private int _timestamp;
        /// <summary>
        /// 时间（这条消息的时间戳）
        /// </summary>
        public int Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; base.OnPropertyChanged("Timestamp"); }
        }

        private Brush _remindBackground;
        /// <summary>
        /// 此条提醒的背景色
        /// </summary>
        public Brush RemindBackground
        {
            get { return _remindBackground; }
            set { _remindBackground = value; base.OnPropertyChanged("RemindBackground"); }
        }

        private bool _isWorthChanged;
        /// <summary>
        /// 是否价值变化（价值变化的消息框里会有spin）
        /// </summary>
        public bool IsWorthChanged
        {
            get { return _isWorthChanged; }
            set { _isWorthChanged = value; base.OnPropertyChanged("IsWorthChanged"); }
        }
        /// <summary>
        /// 牛熊策略建议操作
        /// </summary>
        private int _tradeTimes;

        public int TradeTimes
        {
            get { return _tradeTimes; }
            set { _tradeTimes = value; base.OnPropertyChanged("TradeTimes"); }
        }

        private float _profitRatio;

        public float ProfitRatio
        {
            get { return _profitRatio; }
            set { _profitRatio = value; base.OnPropertyChanged("ProfitRatio"); }
        }

        private float _yearSuccRatio;

        public float YearSuccRatio
        {
            get { return _yearSuccRatio; }
            set { _yearSuccRatio = value; base.OnPropertyChanged("YearSuccRatio"); }
        }

        private int _holdDays;

        public int HoldDays
        {
            get { return _holdDays; }
            set { _holdDays = value; base.OnPropertyChanged("HoldDays"); }
        }

        private int _date;

        public int Date
        {
            get { return _date; }
            set { _date = value; base.OnPropertyChanged("Date"); }
        }

        private float _yearProfitRatio;

        public float YearProfitRatio
        {
            get { return _yearProfitRatio; }
            set { _yearProfitRatio = value; base.OnPropertyChanged("YearProfitRatio"); }
        }

        private float _chosenPrice;

        public float ChosenPrice
        {
            get { return _chosenPrice; }
            set { _chosenPrice = value; base.OnPropertyChanged("ChosenPrice"); }
        }

        private float _nextSignalPrice;

        public float NextSignalPrice
        {
            get { return _nextSignalPrice; }
            set { _nextSignalPrice = value; base.OnPropertyChanged("NextSignalPrice"); }
        }

        private float _avgProfitRatio;

        public float AvgProfitRatio
        {
            get { return _avgProfitRatio; }
            set { _avgProfitRatio = value; base.OnPropertyChanged("AvgProfitRatio"); }
        }

        private float _maxRetrace;

        public float MaxRetrace
        {
            get { return _maxRetrace; }
            set { _maxRetrace = value; base.OnPropertyChanged("MaxRetrace"); }
        }
        /// <summary>
        /// Defaults to 2, and nothing in this class changes it.
        /// </summary>
        private int _digit = 2;

        public int Digit
        {
            get { return _digit; }
            set { _digit = value; base.OnPropertyChanged("Digit"); }
        }
        private string _opAdvice;

        public string OpAdvice
        {
            get { return _opAdvice; }
            set { _opAdvice = value; base.OnPropertyChanged("OpAdvice"); }
        }

        /// <summary>
        /// Only the BullBearPolicySignal overload sets it, and that overload also picks StarImage
        /// from it.
        /// </summary>
        private int _starPoint;
        public int StarPoint
        {
            get { return _starPoint; }
            set { _starPoint = value; base.OnPropertyChanged("StarPoint"); }
        }

        private ImageSource _starImage;

        public ImageSource StarImage
        {
            get { return _starImage; }
            set { _starImage = value; OnPropertyChanged("StarImage"); }
        }

        /// <summary>
        /// Filled only from BullBearTrendListItem, together with the matching change fractions that
        /// follow.
        /// </summary>
        private float _3DaysMaxPrice;

        public float Days3MaxPrice
        {
            get { return _3DaysMaxPrice; }
            set { _3DaysMaxPrice = value; base.OnPropertyChanged("Days3MaxPrice"); }
        }
        private float _3DaysMaxChangePct;
        public float Days3MaxChangePct
        {
            get { return _3DaysMaxChangePct; }
            set { _3DaysMaxChangePct = value; base.OnPropertyChanged("Days3MaxChangePct"); }
        }
        private float _10DaysMaxPrice;

        public float Days10MaxPrice
        {
            get { return _10DaysMaxPrice; }
            set { _10DaysMaxPrice = value; base.OnPropertyChanged("Days10MaxPrice"); }
        }
        private float _10DaysMaxChangePct;
        public float Days10MaxChangePct
        {
            get { return _10DaysMaxChangePct; }
            set { _10DaysMaxChangePct = value; base.OnPropertyChanged("Days10MaxChangePct"); }
        }

        //T基底异动监控
        //Z做T指标pct1,pct2,pct3异动监控
        //KL事件分析异动监控
        private string _reason;

        public string Reason
        {
            get { return _reason; }
            set { _reason = value; base.OnPropertyChanged("Reason"); }
        }

        /// <summary>
        /// Bit mask built by SetData(BullBearMonitor) from the parsed reason codes. It is zero when
        /// no reason parses.
        /// </summary>
        private long _reasonFlag;

        public long ReasonFlag
        {
            get { return _reasonFlag; }
            set { _reasonFlag = value; base.OnPropertyChanged("ReasonFlag"); }
        }

        /// <summary>
        /// HH:mm text of the monitor message time. It keeps its earlier value when the incoming
        /// time is not positive.
        /// </summary>
        private string _time;

        public string Time
        {
            get { return _time; }
            set { _time = value; base.OnPropertyChanged("Time"); }
        }

        private int _pushTag; //0: 不标记， 1:上, 2: 下

        public int PushTag
        {
            get { return _pushTag; }
            set { _pushTag = value; base.OnPropertyChanged("PushTag"); }
        }


        /// <summary>
        /// Holds the same object as the quote's stShort, so setting iSortid in SetData also changes
        /// the quote's object; stLong behaves the same way.
        /// </summary>
        private stLongShortTag _stShort;
        public stLongShortTag stShort
        {
            get { return _stShort; }
            set { _stShort = value; OnPropertyChanged("stShort"); }
        }


        private stLongShortTag _stLong;
        public stLongShortTag stLong
        {
            get { return _stLong; }
            set { _stLong = value; OnPropertyChanged("stLong"); }
        }

        private string _shortSpell;

        /// <summary>
        /// Its setter raises no change notification, unlike most other properties.
        /// </summary>
        public string ShortSpell
        {
            get { return _shortSpell; }
            set { _shortSpell = value; }
        }

        /// <summary>
        /// Fills identity, prices, strategy statistics, advice and star rating from a policy
        /// signal. The data argument must not be null.
        /// </summary>
        public void SetData(BullBearPolicySignal data)
        {
            this.SecCode = data.sSecCode;
            this.StockName = data.sSecName;
            // StockCode, StockType and MarketNo all derive from the same security code through
            // ComponetConvert.
            this.StockCode = ComponetConvert.GetStockCode(data.sSecCode);
            this.StockType = (int)ComponetConvert.GetSecType(data.sSecCode);
            this.MarketNo = (int)ComponetConvert.GetMarketType(data.sSecCode);
            this.Now = data.fNow;
            this.Close = data.fPrevClose;
            this.TradeTimes = data.iTradeTimes;
            this.ProfitRatio = data.fProfitRatio;
            this.YearSuccRatio = data.fYearSuccRatio;
            this.HoldDays = data.iHoldDays;
            this.Date = data.iDate;
            this.YearProfitRatio = data.fYearProfitRatio;
            this.ChosenPrice = data.fChosenPrice;
            this.NextSignalPrice = data.fNextSignalPrice;
            this.AvgProfitRatio = data.fAvgProfitRatio;
            // Retracement is stored as a magnitude, so -0.12 and 0.12 both give 0.12.
            this.MaxRetrace = Math.Abs(data.fMaxRetrace);
            this.OpAdvice = data.sOpAdvice;
            this.StarPoint = data.iStarPoint;

            // Picks the image by half the star point, rounded to one decimal: 7 gives star3.5.png
            // and 8 gives star4.png.
            string starImg = $@"pack://application:,,,/LANBENOR.App;component/Stock/Resources/Image/StarPoint/star{Math.Round(((double)data.iStarPoint / 2), 1)}.png";
            this.StarImage = GetStarImage(starImg);
        }

        /// <summary>
        /// Returns the cached image for the URI, or else creates one, freezes it and caches it.
        /// Freezing makes the bitmap read-only, so it can be shared across instances and used from
        /// other threads. If two callers miss at once, each builds its own bitmap and only the
        /// first is stored; both results are usable.
        /// </summary>
        public static ImageSource GetStarImage(string url)
        {
            BitmapImage bitmap;
            if (starImages.TryGetValue(url, out bitmap))
            {
                return bitmap;
            }
            bitmap = new BitmapImage(new Uri(url, UriKind.RelativeOrAbsolute));
            bitmap?.Freeze();
            starImages.TryAdd(url, bitmap);
            return bitmap;
        }

        /// <summary>
        /// Same mapping as the policy signal, without advice and stars, and with Close taken from
        /// fClose.
        /// </summary>
        public void SetData(ThreeStepSignal data)
        {
            this.SecCode = data.sSecCode;
            this.StockName = data.sSecName;
            this.StockCode = ComponetConvert.GetStockCode(data.sSecCode);
            this.StockType = (int)ComponetConvert.GetSecType(data.sSecCode);
            this.MarketNo = (int)ComponetConvert.GetMarketType(data.sSecCode);
            this.Now = data.fNow;
            this.Close = data.fClose;
            this.TradeTimes = data.iTradeTimes;
            this.ProfitRatio = data.fProfitRatio;
            this.YearSuccRatio = data.fYearSuccRatio;
            this.HoldDays = data.iHoldDays;
            this.Date = data.iDate;
            this.YearProfitRatio = data.fYearProfitRatio;
            this.ChosenPrice = data.fChosenPrice;
            this.NextSignalPrice = data.fNextSignalPrice;
            this.AvgProfitRatio = data.fAvgProfitRatio;
            this.MaxRetrace = Math.Abs(data.fMaxRetrace);

        }

        /// <summary>
        /// Same fields as the ThreeStepSignal overload, read from a universe signal.
        /// </summary>
        public void SetData(UniverseSignal data)
        {
            this.SecCode = data.sSecCode;
            this.StockName = data.sSecName;
            this.StockCode = ComponetConvert.GetStockCode(data.sSecCode);
            this.StockType = (int)ComponetConvert.GetSecType(data.sSecCode);
            this.MarketNo = (int)ComponetConvert.GetMarketType(data.sSecCode);
            this.Now = data.fNow;
            this.Close = data.fClose;
            this.TradeTimes = data.iTradeTimes;
            this.ProfitRatio = data.fProfitRatio;
            this.YearSuccRatio = data.fYearSuccRatio;
            this.HoldDays = data.iHoldDays;
            this.Date = data.iDate;
            this.YearProfitRatio = data.fYearProfitRatio;
            this.ChosenPrice = data.fChosenPrice;
            this.NextSignalPrice = data.fNextSignalPrice;
            this.AvgProfitRatio = data.fAvgProfitRatio;
            this.MaxRetrace = Math.Abs(data.fMaxRetrace);
        }
        /// <summary>
        /// 牛熊趋势
        /// </summary>
        /// <param name="data"></param>
        public void SetData(BullBearTrendListItem data)
        {
            this.SecCode = data.sSecCode;
            this.StockName = data.sSecName;
            this.StockCode = ComponetConvert.GetStockCode(data.sSecCode);
            this.StockType = (int)ComponetConvert.GetSecType(data.sSecCode);
            this.MarketNo = (int)ComponetConvert.GetMarketType(data.sSecCode);
            this.Now = data.fNow;
            this.Close = data.fPrevClose;

            this.ChosenPrice = data.fChosenPrice;
            this.Days3MaxPrice = data.f3DaysMaxPrice;
            this.Days10MaxPrice = data.f10DaysMaxPrice;
            // A chosen price of 10 with a three-day maximum of 12 gives (12 - 10) / 10 = 0.2. If
            // either price is zero the result is 0, which avoids dividing by zero.
            this.Days3MaxChangePct = data.fChosenPrice == 0 || data.f3DaysMaxPrice == 0 ? 0 : ((data.f3DaysMaxPrice - data.fChosenPrice) / data.fChosenPrice);
            this.Days10MaxChangePct = data.fChosenPrice == 0 || data.f10DaysMaxPrice == 0 ? 0 : ((data.f10DaysMaxPrice - data.fChosenPrice) / data.fChosenPrice);
            this.MainNetBuyVol = (float)data.dLargeNetVol;
            // The display text uses the double value from before the cast to float, times 100 and
            // rounded to two places.
            this.MainNetBuyVolString = Math.Round(data.dLargeNetVol * 100, 2).ToString("F2");

        }


        /// <summary>
        /// 推航和搜索条件所用数据类型
        /// </summary>
        /// <param name="data"></param>
        public void SetData(BullBearMonitor data)
        {
            this.SecCode = data.sSecCode;
            this.StockName = data.sSecName;
            this.StockCode = ComponetConvert.GetStockCode(data.sSecCode);
            this.StockType = (int)ComponetConvert.GetSecType(data.sSecCode);
            this.MarketNo = (int)ComponetConvert.GetMarketType(data.sSecCode);
            this.Now = data.fNow;
            this.Close = data.fPrevClose;
            // Each parsed reason prepends its numeric value as a digit, and the string is read as
            // binary at the end. Starting with "0" keeps the string parseable when no reason
            // parses, which gives 0.
            string reasonFlag = "0";
            // Reset first so that a repeated call does not append to the previous reasons.
            this.Reason = null;
            data.vReason?.ForEach(reason =>
            {
                OpType op;
                // Entries whose text does not parse as an OpType are skipped in both Reason and
                // ReasonFlag.
                if (EnumUtil.TryEnumTextParse<OpType>(reason, out op))
                {
                    this.Reason += op.GetText() + "+";
                    reasonFlag = reasonFlag.Insert(0, ((int)op).ToString());
                }
            });
            // Drops the trailing plus sign. Reason stays null when no reason parsed.
            this.Reason = this.Reason?.TrimEnd('+');
            // For example, two reasons with value 1 turn "0" into "10" and then "110", which base
            // 2 reads as 6.
            this.ReasonFlag = Convert.ToInt32(reasonFlag, 2);
            if (data.lTime > 0)
            {
                // The message time is cast from long to int before DateTimeUtil converts it.
                this.Time = DateTimeUtil.GetDateTime((int)data.lTime).ToString("HH:mm");
            }
        }

        /// <summary>
        /// Refreshes quote fields from a sort-list quote without touching code, name or market.
        /// ChangePct and Amplitude fall back to 0 when their divisor is zero.
        /// </summary>
        public void SetData(NFQuoteSortDesc quote)
        {
            this.Now = quote.fNow;
            this.Close = quote.fPreClose;
            this.ChangePct = quote.fNow == 0 || quote.fPreClose == 0 ? 0f : ((quote.fNow - quote.fPreClose) / quote.fPreClose);
            this.TurnoverRatio = quote.fFhsl;
            this.ChangePctMin5 = quote.fFiveMinChangeSpeed;
            var superInAmount = quote.fSuperInAmt;
            var bigInAmount = quote.fBigInAmt;
            var superOutAmount = quote.fSuperOutAmt;
            var bigOutAmount = quote.fBigOutAmt;
            // Main inflow is (super in - super out) + (big in - big out), so 500 - 200 + 300 - 100
            // gives 500.
            var mainIn = superInAmount - superOutAmount + bigInAmount - bigOutAmount;
            this.MainNetBuyAmount = mainIn;
            this.MainNetBuyVol = quote.fZjlJlrRatio;
            this.MainNetBuyVolString = Math.Round((quote.fZjlJlrRatio * 100), 2).ToString("F2");
            this.VolRatio = quote.fVolumeRatio;
            this.Amplitude = quote.fPreClose == 0 ? 0 : ((quote.fHigh - quote.fLow) / quote.fPreClose);
            this.FlowMarketValue = quote.fCirculationmarketvalue;
            this.TotalMarketValue = quote.fTotalmarketvalue;
            this.SecStatus = quote.eSecStatus;
            this.stShort = quote.stShort;
            // Sort ids are derived from the tags only when the tags exist; a null tag stays null.
            if (quote.stShort != null)
            {
                stShort.iSortid = stShort.GetSortValue();
            }

            this.stLong = quote.stLong;
            if (quote.stLong != null)
            {
                stLong.iSortid = stLong.GetSortValue();
            }
        }

        /// <summary>
        /// Works like the NFQuoteSortDesc overload but reads close, max and min fields. It sets no
        /// main net buy values or long/short tags.
        /// </summary>
        public void SetData(SecQuote quote)
        {
            this.Now = quote.fNow;
            this.Close = quote.fClose;
            // Here fClose serves as the previous close for the change fraction.
            this.ChangePct = quote.fNow == 0 || quote.fClose == 0 ? 0f : ((quote.fNow - quote.fClose) / quote.fClose);
            this.TurnoverRatio = quote.fFhsl;
            // A missing stOtherData and a five-minute speed of -1 both become 0.
            this.ChangePctMin5 = quote.stOtherData == null || quote.stOtherData.fFiveMinChangeSpeed == -1 ? 0 : quote.stOtherData.fFiveMinChangeSpeed;
            this.VolRatio = quote.fVolumeRatio;
            this.Amplitude = quote.fClose == 0 ? 0 : ((quote.fMax - quote.fMin) / quote.fClose);
            this.FlowMarketValue = quote.fCirculationmarketvalue;
            this.TotalMarketValue = quote.fTotalmarketvalue;
            this.SecStatus = quote.eSecStatus;
        }
    }
}
