/*
 * Represents one stock row for a bound view. Most quote figures are kept as raw strings, formatted
 * on each read, and their setters raise property-change notifications. SetData fills them from a
 * SecQuote whose SecCode equals dtSecCode, writing AnalysisTableItemConst.Default for zero values
 * before trading or outside STATUS_TRADE. Each formatting getter parses the stored text as a
 * double, then scales it by 100, fixes two decimals, or passes it to ConvertToChineseUnitNumber;
 * text that does not parse, such as the placeholder, is returned unchanged. SetReasonSwitch joins
 * stockDraughtNames and limitReason into LimitReasons.
 */
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace LANBENOR.Model
{
    /// <summary>
    /// 个股信息
    /// </summary>
    public class MarketAssistantModel : ViewModelBase,IStockRemind, IStock
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }


        #region 公共属性

        /// <summary>
        /// Reads and writes dtSecCode directly. The inequality check only skips an equal
        /// assignment, and no change notification is raised, so a view bound to SecCode is not
        /// refreshed by this setter.
        /// </summary>
        public string SecCode
        {
            get
            {
                return this.dtSecCode;
            }
            set
            {
                if (this.dtSecCode != value)
                {
                    this.dtSecCode = value;
                }
            }
        }

        /// <summary>
        /// Aliases secName in the same way, also without any change notification.
        /// </summary>
        public string StockName
        {
            get
            {
                return this.secName;
            }
            set
            {
                if (this.secName != value)
                {
                    this.secName = value;
                }
            }
        }

        /// <summary>
        /// Cache for StockCode. It is filled on the first read that finds it blank and is never
        /// cleared, so changing dtSecCode afterwards does not change StockCode.
        /// </summary>
        private string _initCode;
        public string StockCode
        {
            get
            {
                // While the cache is blank, dtSecCode must not be null, since its Length is read.
                // A dtSecCode of four characters or fewer leaves the cache blank, and that blank
                // value is returned.
                if (string.IsNullOrWhiteSpace(this._initCode) && this.dtSecCode.Length > 4)
                {
                    // Drops the first four characters; for example, a 10-character dtSecCode
                    // yields its last 6 characters.
                    this._initCode = this.dtSecCode.Substring(4, this.dtSecCode.Length - 4);
                }
                return this._initCode;
            }
        }
        #endregion

        #region 接口定义的属性

        /// <summary>
        /// 包含交易所的股票代码
        /// </summary>
        public string dtSecCode { get; set; }

        /// <summary>
        /// 股票名称
        /// </summary>
        public string secName { get; set; }

        /// <summary>
        /// 股票价格
        /// </summary>
        public string newPrice
        {
            get
            {
                double price;
                // Numeric text is always shown with two decimals, whatever precision was stored: a
                // stored "12.3456" reads as "12.35", even when SetData wrote it with more
                // decimals.
                if (double.TryParse(this._newPrice, out price))
                {
                    return price.ToString("F2");
                }
                else
                {
                    return this._newPrice;
                }
            }
            set
            {
                this._newPrice = value;

                // Raised on every assignment, including one that stores the same text again.
                this.OnPropertyChanged("newPrice");
            }
        }

        /// <summary>
        /// 今日涨跌幅（很多代码都转成这个格式的字符串xx.yy，所以在绑定的地方做成属性绑定）
        /// </summary>
        public string changePercentRatio
        {
            get
            {
                double value;
                // The stored value is a fraction and is shown as a percentage number, with no
                // percent sign and no fixed decimal count, so a stored "0.25" reads as "25".
                if (double.TryParse(this._changePercentRatio, out value))
                {
                    return (value * 100).ToString();
                }
                else
                {
                    return this._changePercentRatio;
                }
            }
            set
            {
                this._changePercentRatio = value;

                this.OnPropertyChanged("changePercentRatio");
            }
        }

        /// <summary>
        /// 连板涨跌幅（【0%-20%】，【0%-30%】，【0%-60%】【0%-100%】之类的）
        /// </summary>
        public string limitUpRatio
        {
            get
            {
                double value;
                // Unlike changePercentRatio, the stored number is not scaled: "12.5" reads back as
                // "12.50%", while unparsable text gets no percent sign.
                if (double.TryParse(this._limitUpRatio, out value))
                {
                    return value.ToString("F2") + "%";
                }
                else
                {
                    return this._limitUpRatio;
                }
            }
            set
            {
                this._limitUpRatio = value;

                this.OnPropertyChanged("limitUpRatio");
            }
        }

        /// <summary>
        /// 换手率
        /// </summary>
        public string turnoverRate
        {
            get
            {
                double value;
                // Scaled by 100 with no fixed decimals and no percent sign, so a stored "0.25"
                // reads as "25". SetData stores the quote's fFhsl unchanged.
                if (double.TryParse(this._turnoverRate, out value))
                {
                    return (value * 100).ToString();
                }
                else
                {
                    return this._turnoverRate;
                }
            }
            set
            {
                this._turnoverRate = value;

                this.OnPropertyChanged("turnoverRate");
            }
        }

        /// <summary>
        /// 流通市值
        /// </summary>
        public string circulationMarketValue
        {
            get
            {
                double value;
                // Any text that parses as a double is handed to the ConvertToChineseUnitNumber
                // extension, while the placeholder and other non-numeric text come back exactly as
                // stored. totalMarketValue, limitUpValue, limitUpVolum, amout, volume,
                // bigOrderVolume and actualMarketValue read the same way.
                if (double.TryParse(this._circulationMarketValue, out value))
                {
                    return value.ConvertToChineseUnitNumber();
                }
                else
                {
                    return this._circulationMarketValue;
                }
            }
            set
            {
                this._circulationMarketValue = value;

                this.OnPropertyChanged("circulationMarketValue");
            }
        }

        /// <summary>
        /// 总市值
        /// </summary>
        public string totalMarketValue
        {
            get
            {
                double value;
                if (double.TryParse(this._totalMarketValue, out value))
                {
                    return value.ConvertToChineseUnitNumber();
                }
                else
                {
                    return this._totalMarketValue;
                }
            }
            set
            {
                this._totalMarketValue = value;

                this.OnPropertyChanged("totalMarketValue");
            }
        }

        /// <summary>
        /// 首次封板时间
        /// </summary>
        public string firstLimitUpTime { get; set; }

        /// <summary>
        /// 最后封板时间
        /// </summary>
        public string lastLimitUpTime { get; set; }

        /// <summary>
        /// 打开封板的次数
        /// </summary>
        public string openLimitNum { get; set; }

        /// <summary>
        /// 涨停状态
        /// </summary>
        public string limitStatus { get; set; }

        /// <summary>
        /// stockLimitUpInfo
        /// </summary>
        public string stockLimitUpInfo { get; set; }

        /// <summary>
        /// 早盘竞价成交涨跌幅：prices matched when opening approx
        /// </summary>
        public string nextChangePercentRatio { get; set; }

        /// <summary>
        /// 交易日期
        /// </summary>
        public string tradeDate { get; set; }

        /// <summary>
        /// 原始涨停原因
        /// </summary>
        public string limitReason { get; set; }

        /// <summary>
        /// 显示在界面上的原因数组
        /// </summary>
        public string LimitReasons
        {
            get
            {
                return this._limitReasons;
            }
            set
            {
                this._limitReasons = value;
                this.OnPropertyChanged("LimitReasons");
            }
        }

        /// <summary>
        /// 设置涨停板原因文案，是否分割点下拉原因
        /// </summary>
        /// <param name="isSplitReason"></param>
        public void SetReasonSwitch(bool isSplitReason)
        {
            // Collects the tag names joined by '+'. When any are present, it ends with '|' as the
            // separator in front of the reason text.
            var stockDraught = string.Empty;
            if (this.stockDraughtNames != null && this.stockDraughtNames.Count > 0)
            {
                this.stockDraughtNames.ForEach(s => stockDraught += s + "+");
                // TrimEnd strips every trailing '+', so a last tag that itself ends in '+' loses
                // it too.
                stockDraught = stockDraught.TrimEnd('+');
            }

            if (!string.IsNullOrEmpty(stockDraught))
            {
                stockDraught += "|";
            }

            // With tags ["A","B"] and limitReason " R ", this gives "A+B|R" when not splitting and
            // "A+B" when splitting. With no tags, splitting gives an empty string and not
            // splitting gives the trimmed reason. A null limitReason adds nothing, because
            // concatenating a null string yields the other operand.
            this.LimitReasons = isSplitReason ? stockDraught.TrimEnd('|') : stockDraught + this.limitReason?.Trim();
        }

        /// <summary>
        /// 连续涨停得天数；
        /// </summary>
        public string continueLimitUpNum { get; set; }

        /// <summary>
        /// 直接涨停天数；
        /// </summary>
        public string directLimitUpNum { get; set; }

        /// <summary>
        /// 量比
        /// </summary>
        public string volumeRatio
        {
            get
            {
                double value;
                // Two decimals and no scaling, so a stored "1.236" reads as "1.24".
                if (double.TryParse(this._volumeRatio, out value))
                {
                    return value.ToString("F2");
                }
                else
                {
                    return this._volumeRatio;
                }
            }
            set
            {
                this._volumeRatio = value;

                this.OnPropertyChanged("volumeRatio");
            }
        }

        /// <summary>
        /// 振幅
        /// </summary>
        public string upOrDownRatio
        {
            get
            {
                double value;
                // Scaled by 100 without fixed decimals. SetData stores the day's range divided by
                // the previous close, so fMax 12.5, fMin 10 and fClose 10 store 0.25, which reads
                // as "25".
                if (double.TryParse(this._upOrDownRatio, out value))
                {
                    return (value * 100).ToString();
                }
                else
                {
                    return this._upOrDownRatio;
                }
            }
            set
            {
                this._upOrDownRatio = value;

                this.OnPropertyChanged("upOrDownRatio");
            }
        }

        /// <summary>
        /// 大单成交量占比
        /// </summary>
        public string bigOrderVolumeRate
        {
            get
            {
                double value;
                // Scaled by 100 and fixed to two decimals, so a stored "0.1234" reads as "12.34".
                if (double.TryParse(this._bigOrderVolumeRate, out value))
                {
                    return (value * 100).ToString("F2");
                }
                else
                {
                    return this._bigOrderVolumeRate;
                }
            }
            set
            {
                this._bigOrderVolumeRate = value;

                this.OnPropertyChanged("bigOrderVolumeRate");
            }
        }

        /// <summary>
        /// 封单额
        /// </summary>
        public string limitUpValue
        {
            get
            {
                double value;
                if (double.TryParse(this._limitUpValue, out value))
                {
                    return value.ConvertToChineseUnitNumber();
                }
                else
                {
                    return this._limitUpValue;
                }
            }
            set
            {
                this._limitUpValue = value;

                this.OnPropertyChanged("limitUpValue");
            }
        }

        /// <summary>
        /// 封单量
        /// </summary>
        public string limitUpVolum
        {
            get
            {
                double value;
                if (double.TryParse(this._limitUpVolum, out value))
                {
                    return value.ConvertToChineseUnitNumber();
                }
                else
                {
                    return this._limitUpVolum;
                }
            }
            set
            {
                this._limitUpVolum = value;

                this.OnPropertyChanged("limitUpVolum");
            }
        }

        /// <summary>
        /// 成交额
        /// </summary>
        public string amout
        {
            get
            {
                double value;
                if (double.TryParse(this._amout, out value))
                {
                    return value.ConvertToChineseUnitNumber();
                }
                else
                {
                    return this._amout;
                }
            }
            set
            {
                this._amout = value;

                this.OnPropertyChanged("amout");
            }
        }

        /// <summary>
        /// 成交量
        /// </summary>
        public string volume
        {
            get
            {
                double value;
                if (double.TryParse(this._volume, out value))
                {
                    return value.ConvertToChineseUnitNumber();
                }
                else
                {
                    return this._volume;
                }
            }
            set
            {
                this._volume = value;

                this.OnPropertyChanged("volume");
            }
        }

        /// <summary>
        /// changePrice
        /// </summary>
        public string changePrice { get; set; }

        /// <summary>
        /// 是否科创板；
        /// </summary>
        public string isKcStock { get; set; }

        /// <summary>
        /// 是否是st股。
        /// </summary>
        public string isStStock { get; set; }

        /// <summary>
        /// 是否是次新板
        /// </summary>
        public string isNewStock { get; set; }

        /// <summary>
        /// 股票池分类
        /// </summary>
        public string stockPollType { get; set; }

        /// <summary>
        /// 大单成交量
        /// </summary>
        public string bigOrderVolume
        {
            get
            {
                double value;
                if (double.TryParse(this._bigOrderVolume, out value))
                {
                    return value.ConvertToChineseUnitNumber();
                }
                else
                {
                    return this._bigOrderVolume;
                }
            }
            set
            {
                this._bigOrderVolume = value;

                this.OnPropertyChanged("bigOrderVolume");
            }
        }

        /// <summary>
        /// 封板最晚时间
        /// </summary>
        public string lastOpenLimitUpTime { get; set; }

        /// <summary>
        /// 实际流通市值
        /// </summary>
        public string actualMarketValue
        {
            get
            {
                double value;
                if (double.TryParse(this._actualMarketValue, out value))
                {
                    return value.ConvertToChineseUnitNumber();
                }
                else
                {
                    return this._actualMarketValue;
                }
            }
            set
            {
                this._actualMarketValue = value;

                this.OnPropertyChanged("actualMarketValue");
            }
        }

        /// <summary>
        /// 封单量占比
        /// </summary>
        public string limitUpVolumRatio
        {
            get
            {
                double value;
                // Shown with two decimals but not scaled, unlike bigOrderVolumeRate: "3.456" reads
                // as "3.46".
                if (double.TryParse(this._limitUpVolumRatio, out value))
                {
                    return (value).ToString("F2");
                }
                else
                {
                    return this._limitUpVolumRatio;
                }
            }
            set
            {
                this._limitUpVolumRatio = value;

                this.OnPropertyChanged("limitUpVolumRatio");
            }
        }

        /// <summary>
        /// 5日大单成交额
        /// </summary>
        public double fiveDaysBigOrderVolume
        {
            get
            {
                // Stored as a double, so reads involve no parsing or formatting.
                return this._fiveDaysBigOrderVolume;
            }
            set
            {
                this._fiveDaysBigOrderVolume = value;
                this.OnPropertyChanged(() => this.fiveDaysBigOrderVolume);
            }
        }

        /// <summary>
        /// 5日大单成交额占比
        /// </summary>
        public string fiveDaysBigOrderVolumeRate
        {
            get
            {
                double value;
                // Formatted the same way as bigOrderVolumeRate: a stored "0.05" reads as "5.00".
                if (double.TryParse(this._fiveDaysBigOrderVolumeRate, out value))
                {
                    return (value * 100).ToString("F2");
                }
                else
                {
                    return this._fiveDaysBigOrderVolumeRate;
                }
            }
            set
            {
                this._fiveDaysBigOrderVolumeRate = value;
                this.OnPropertyChanged(() => this.fiveDaysBigOrderVolumeRate);
            }
        }

        /// <summary>
        /// 几天几板；这是一个连续属性；如果有句号（比如不能上的股票；就是一句话 xxx.）
        /// </summary>
        public string historyDays
        {
            get
            {
                return this._historyDays;
            }
            set
            {
                this._historyDays = value;
                this.OnPropertyChanged(() => this.historyDays);
            }
        }

        /// <summary>
        /// 几天几板；这是一个连续属性；如果有句号（比如不能上的股票；就是一句话 xxx.）
        /// </summary>
        public string limitUpNum
        {
            get
            {
                return this._limitUpNum;
            }
            set
            {
                this._limitUpNum = value;
                this.OnPropertyChanged(() => this.limitUpNum);
            }
        }
        /// <summary>
        /// 上板天数及板数
        /// </summary>
        public string daysAndPlate
        {
            get
            {
                // Built on every read: historyDays "3" and limitUpNum "2" give "3天2板", and a null
                // part contributes nothing to the text.
                return this.historyDays + "天" + this.limitUpNum + "板";
            }
        }

        /// <summary>
        /// 龙虎榜上的标签
        /// </summary>
        public List<string> stockDraughtNames
        {
            get
            {
                return this._stockDraughtNames;
            }
            // Assigning a new list neither notifies nor rebuilds LimitReasons, so SetReasonSwitch
            // must be called afterwards for the new tags to reach the view.
            set
            {
                this._stockDraughtNames = value;
            }
        }

        /// <summary>
        /// 价值更新提示背景颜色
        /// </summary>
        public Brush RemindBackground
        {
            get
            {
                return this._remindBackground;
            }
            set
            {
                this._remindBackground = value;
                this.OnPropertyChanged("RemindBackground");
            }
        }

        /// <summary>
        /// 价值是否发生变化
        /// </summary>
        public bool IsWorthChanged
        {
            get
            {
                // Backed by _isWorthUpdated; the names differ but both refer to the same flag.
                return this._isWorthUpdated;
            }
            set
            {
                this._isWorthUpdated = value;
                this.OnPropertyChanged("IsWorthChanged");
            }
        }

        /// <summary>
        /// 股票是否被选中
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return this._isChecked;
            }
            set
            {
                this._isChecked = value;
                this.OnPropertyChanged("IsChecked");
            }
        }
        #endregion

        #region 盘前数据相关
        /// <summary>
        /// 时间戳
        /// </summary>
        public int Timestamp { get; set; }

        /// <summary>
        /// 昨收
        /// </summary>
        public string PreClosePrice { get; set; }

        /// <summary>
        /// 空方
        /// </summary>
        public stLongShortTag stShort { get; set; }

        /// <summary>
        /// 多方
        /// </summary>
        public stLongShortTag stLong { get; set; }
        #endregion

        #region 插件执行的标记
        /// <summary>
        /// 东财执行标记
        /// </summary>
        public int PushTag
        {
            get
            {
                return this._pushTag;
            }
            set
            {
                this._pushTag = value;
                this.OnPropertyChanged("PushTag");
            }
        }

        /// <summary>
        /// 股票名首字母
        /// </summary>
        public string ShortSpell { get; set; }
        #endregion

        #region 一些临时变量
        //东财
        private int _pushTag;

        /// <summary>
        /// Holds the text last built by SetReasonSwitch or assigned directly through LimitReasons.
        /// </summary>
        private string _limitReasons;
        private List<string> _stockDraughtNames;

        private Brush _remindBackground;

        /// <summary>
        /// 价值栏更新
        /// </summary>
        private bool _isWorthUpdated;

        /// <summary>
        /// 是否选中个股
        /// </summary>
        private bool _isChecked;

        /// <summary>
        /// Raw strings as assigned by SetData or a caller. The matching getters format them on
        /// every read and never write them back.
        /// </summary>
        private string _newPrice;
        private string _changePercentRatio;
        private string _limitUpRatio;
        private string _turnoverRate;
        private string _circulationMarketValue;
        private string _totalMarketValue;
        private string _amout;
        private string _volumeRatio;
        private string _limitUpValue;
        private string _limitUpVolum;
        private string _upOrDownRatio;
        private string _bigOrderVolumeRate;
        private string _volume;
        private string _bigOrderVolume;
        private string _actualMarketValue;
        private string _limitUpVolumRatio;
        private double _fiveDaysBigOrderVolume;
        private string _fiveDaysBigOrderVolumeRate;
        private string _limitUpNum;
        private string _historyDays;
        #endregion

        #region 设置实时行情
        /// <summary>
        /// isQuoteInitTime marks the first fill. With it set, or when eSecStatus is not
        /// STATUS_TRADE, a zero value is replaced by the placeholder; during live trading, a zero
        /// is written as "0". For example, lVolume 0 gives Default at init time and "0" during
        /// trading.
        /// </summary>
        public void SetData(SecQuote quote, bool isQuoteInitTime = false)
        {
            // Null quotes and quotes for any other code are ignored, so the same quote can be
            // offered to every row.
            if (quote != null && this.dtSecCode == quote.SecCode)
            {
                // iTpFlag sets the number of decimals used for price text: 3 gives the format
                // "F3".
                var digit = quote.iTpFlag;
                var formatString = "F" + digit.ToString();

                // The ratio is a fraction of the previous close. For example, fNow 11 and fClose
                // 10 give 0.1, which the property shows as 10. A zero price or a zero fClose falls
                // back to the placeholder.
                this.changePercentRatio = (quote.fNow != 0 && quote.fClose != 0 && ((!isQuoteInitTime && quote.eSecStatus == E_SEC_TM_STATUS.STATUS_TRADE) || quote.fNow - quote.fClose != 0))
                    ? ((quote.fNow - quote.fClose) / quote.fClose).ToString()
                    : AnalysisTableItemConst.Default;

                // The price is written unconditionally, with no placeholder, so a zero fNow
                // becomes zero in iTpFlag decimals, such as "0.00" for 2.
                this.newPrice = quote.fNow.ToString(formatString);
                // PreClosePrice is an auto-property, so unlike most values set here it raises no
                // change notification.
                this.PreClosePrice =
                    (isQuoteInitTime || quote.eSecStatus != E_SEC_TM_STATUS.STATUS_TRADE) && quote.fClose == 0
                    ? AnalysisTableItemConst.Default : quote.fClose.ToString(formatString);
                this.turnoverRate =
                    (isQuoteInitTime || quote.eSecStatus != E_SEC_TM_STATUS.STATUS_TRADE) && quote.fFhsl == 0 ?
                    AnalysisTableItemConst.Default : quote.fFhsl.ToString();
                this.volumeRatio =
                    (isQuoteInitTime || quote.eSecStatus != E_SEC_TM_STATUS.STATUS_TRADE) && quote.fVolumeRatio == 0
                    ? AnalysisTableItemConst.Default : quote.fVolumeRatio.ToString();
                // Needs a nonzero fClose, and outside live trading also a nonzero range; when both
                // fail, the placeholder is stored instead.
                this.upOrDownRatio =
                    quote.fClose != 0 && ((!isQuoteInitTime && quote.eSecStatus == E_SEC_TM_STATUS.STATUS_TRADE) || (quote.fMax - quote.fMin) != 0)
                    ? ((quote.fMax - quote.fMin) / quote.fClose).ToString()
                    : AnalysisTableItemConst.Default;


                // Numbers are stored with a plain ToString and parsed back by the getters, which
                // then apply ConvertToChineseUnitNumber.
                this.volume =
                    (isQuoteInitTime || quote.eSecStatus != E_SEC_TM_STATUS.STATUS_TRADE) && quote.lVolume == 0
                    ? AnalysisTableItemConst.Default : quote.lVolume.ToString();
                this.amout =
                   (isQuoteInitTime || quote.eSecStatus != E_SEC_TM_STATUS.STATUS_TRADE) && quote.fAmout == 0
                    ? AnalysisTableItemConst.Default : quote.fAmout.ToString();
                this.circulationMarketValue =
                   (isQuoteInitTime || quote.eSecStatus != E_SEC_TM_STATUS.STATUS_TRADE) && quote.fCirculationmarketvalue == 0
                    ? AnalysisTableItemConst.Default : quote.fCirculationmarketvalue.ToString();
                this.totalMarketValue =
                   (isQuoteInitTime || quote.eSecStatus != E_SEC_TM_STATUS.STATUS_TRADE) && quote.fTotalmarketvalue == 0
                    ? AnalysisTableItemConst.Default : quote.fTotalmarketvalue.ToString();

            }
        }
        #endregion
    }
}
