/*
 * Wraps one row of the current limit-up list as a bindable item. The two constructors turn raw
 * quote fields from a CurrentLimitStock or an NFQuoteSortDesc into display strings plus numeric
 * sort keys, and UpdateChangePct and UpdateBigNetVolume later rewrite those same pairs from live
 * pushes. TpFlag is the shared precision: it feeds both the "f" price format and the rounding of
 * the change percentage, so it must be set before either is computed. Only some setters raise
 * PropertyChanged, so a view sees live changes to Now, ChangePct, BigNetVolume, NextLimitRate,
 * UpLimitNum and the reminder fields, while sort keys and PreClose change silently.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Linq.Expressions;
using System.Windows.Media;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 当前封板股扣
    /// </summary>
    public class CurrentLimitStockDeduction : ViewModelBase, IStock, IStockRemind
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        public CurrentLimitStockDeduction(CurrentLimitStock x)
        {
            // TpFlag is not set by this constructor, so it is still the field default of 2 and
            // prices format as "f2", e.g. 12.3 shows as "12.30".
            var tpString = "f" + this.TpFlag;
            // Both properties get the same code, but StockCode's setter drops the first four
            // characters, so only SecCode keeps the full value.
            this.SecCode = x.sDtSecCode;
            this.StockCode = x.sDtSecCode;
            this.StockName = x.sSecName;
            this.SecAttr = x.mSecAttr;
            this.Continue = x.iContinue;

            this.NowSort = x.fNow;
            this.Now = x.fNow.ToString(tpString);
            this.RealCirculationValue = x.fActualmarketvalue;
            // The sort key keeps TpFlag decimals while the text uses "N0", so a ratio of about
            // 0.0995 gives a sort value near 9.95 but the text "10%".
            this.ChangePctSort = Math.Round(x.fChangePercentRatio * 100, TpFlag);
            this.ChangePct = Math.Round(x.fChangePercentRatio * 100, TpFlag).ToString("N0") +"%";
            // A zero ratio shows the "----" placeholder and sorts as 0.
            if (x.fBigOrderVolumeRate == 0)
            {
                this.BigNetVolume = "----";
                this.BigNetVolumeSort = 0;
            }
            else
            {
                decimal fzjbz = 0.00M;
                // When the float's text uses a negative exponent, as very small ratios do (for
                // example 1E-05), it is parsed with NumberStyles.Float, which accepts the
                // exponent; other values convert directly.
                if (x.fBigOrderVolumeRate.ToString().Contains("E-") || x.fBigOrderVolumeRate.ToString().Contains("e-"))
                {
                    fzjbz = Convert.ToDecimal(decimal.Parse(x.fBigOrderVolumeRate.ToString(), System.Globalization.NumberStyles.Float));
                }
                else
                {
                    fzjbz = Convert.ToDecimal(x.fBigOrderVolumeRate);
                }
                // Text is the ratio as a whole percentage, e.g. 0.1234 becomes 12.34 after
                // rounding and "12" after N0, while the sort key keeps the raw 0.1234.
                this.BigNetVolume = Math.Round(fzjbz * 100, 2).ToString("N0");
                this.BigNetVolumeSort = (double)fzjbz;
            }
            this.NextLimitRate = x.fNextLimitRate;
        }
        public CurrentLimitStockDeduction(NFQuoteSortDesc x)
        {
            // TpFlag comes from the quote and is set first, so tpString and the rounding below use
            // the quote's own precision.
            this.TpFlag = x.iTpFlag;
            var tpString = "f" + this.TpFlag;
            this.SecCode = x.sSecCode;
            this.StockCode = x.sSecCode;
            this.StockName = x.sSecName;
            this.NowSort = x.fNow;
            this.Now = x.fNow.ToString(tpString);
            // Close keeps the raw previous close as the baseline for later UpdateChangePct calls;
            // PreClose is only its text, "----" when the value is 0.
            this.Close = x.fPreClose;
            this.PreClose = x.fPreClose == 0 ? "----" : x.fPreClose.ToString(tpString);
            this.UpLimitNum = x.iUpLimitNum;

            // Unlike UpdateBigNetVolume there is no zero check here, so a zero ratio shows "0" and
            // sorts as 0.
            decimal fzjbz = 0.00M;
            if (x.fZjlJlrRatio.ToString().Contains("E-") || x.fZjlJlrRatio.ToString().Contains("e-"))
            {
                fzjbz = Convert.ToDecimal(decimal.Parse(x.fZjlJlrRatio.ToString(), System.Globalization.NumberStyles.Float));
            }
            else
            {
                fzjbz = Convert.ToDecimal(x.fZjlJlrRatio);
            }
            BigNetVolume = Math.Round(fzjbz * 100, 2).ToString($"N0");
            BigNetVolumeSort = (double)fzjbz;

            // A zero price or no movement gives 0 and "----"; otherwise the change is (now −
            // preClose) / preClose × 100, e.g. 11.00 against 10.00 gives 10 and "10%". A nonzero
            // price with a zero previous close is a float division by zero and yields an infinite
            // value rather than an exception.
            ChangePctSort = x.fNow == 0 || (x.fNow - x.fPreClose) == 0 ? 0:
                Math.Round(((x.fNow - x.fPreClose) / x.fPreClose) * 100, TpFlag);
            ChangePct = x.fNow == 0 || (x.fNow - x.fPreClose) == 0 ? "----" : 
                Math.Round(((x.fNow - x.fPreClose) / x.fPreClose) * 100, TpFlag).ToString($"N0") + "%";
        }

        /// <summary>
        /// 涨跌幅行情刷新
        /// </summary>
        /// <param name="x"></param>
        public void UpdateChangePct(SecQuote x)
        {
            // Null and quotes for other securities are ignored, so one quote stream can be offered
            // to every row.
            if (x != null && x.sDtSecCode == this.SecCode)
            {
                this.TpFlag = x.iTpFlag;
                var tpString = "f" + this.TpFlag;
                // The quote's fClose becomes the baseline: it replaces Close, is shown as PreClose
                // and divides the change below, with the same zero and no-move rules as the
                // NFQuoteSortDesc constructor.
                this.Close = x.fClose;
                this.PreClose = this.Close == 0 ? "----" : this.Close.ToString(tpString);
                this.Now = x.fNow.ToString(tpString);
                this.ChangePctSort = x.fNow == 0 || (x.fNow - this.Close) == 0 ? 0 :
                    Math.Round(((x.fNow - this.Close) / this.Close) * 100, TpFlag);
                this.ChangePct = x.fNow == 0 || (x.fNow - this.Close) == 0 ? "----" :
                    Math.Round(((x.fNow - this.Close) / this.Close) * 100, TpFlag).ToString($"N0") + "%";

                // Assigning BigNetVolume to itself runs its setter, which raises PropertyChanged
                // again so bound cells refresh together with the price.
                this.BigNetVolume = this.BigNetVolume;
                this.BigNetVolumeSort = this.BigNetVolumeSort;
            }
        }
        /// <summary>
        /// DDX刷新
        /// </summary>
        /// <param name="x"></param>
        public void UpdateBigNetVolume(NFQuoteSortDesc x)
        {
            // Nothing here compares x with SecCode, so the caller must pass the quote belonging to
            // this row; a zero ratio resets to the "----" placeholder.
            if (x.fZjlJlrRatio == 0)
            {
                this.BigNetVolume = "----";
                this.BigNetVolumeSort = 0;
            }
            else
            {
                decimal fzjbz = 0.00M;
                if (x.fZjlJlrRatio.ToString().Contains("E-") || x.fZjlJlrRatio.ToString().Contains("e-"))
                {
                    fzjbz = Convert.ToDecimal(decimal.Parse(x.fZjlJlrRatio.ToString(), System.Globalization.NumberStyles.Float));
                }
                else
                {
                    fzjbz = Convert.ToDecimal(x.fZjlJlrRatio);
                }
                BigNetVolume = Math.Round(fzjbz * 100, 2).ToString($"N0");
                BigNetVolumeSort = (double)fzjbz;
            }
        }

        #region 属性
        /// <summary>
        /// 价格精度
        /// </summary>
        private int _TpFlag = 2;
        /// <summary>
        /// Decimal count for every "f" price format and every Math.Round of the change percentage;
        /// Math.Round throws ArgumentOutOfRangeException unless it is between 0 and 15.
        /// </summary>
        public int TpFlag
        {
            get
            {
                return _TpFlag;
            }
            set
            {
                _TpFlag = value;
            }
        }
        /// <summary>
        /// 昨收
        /// </summary>
        private float _Close;
        /// <summary>
        /// Raw baseline price read by UpdateChangePct; it raises no change notification.
        /// </summary>
        public float Close
        {
            get { return _Close; }
            set
            {
                _Close = value;
            }
        }
        /// <summary>
        /// 带服务商证券代码
        /// </summary>
        private string _SecCode;
        public string SecCode
        {
            get { return _SecCode; }
            set
            {
                _SecCode = value;
            }
        }

        /// <summary>
        /// 不带服务商证券代码
        /// </summary>
        private string _StockCode;
        public string StockCode
        {
            get { return _StockCode; }
            set
            {
                // Blank values or values of four characters or fewer are ignored and leave the
                // previous code, which starts as null; longer ones lose their first four
                // characters, e.g. "ABCD1234" becomes "1234".
                if (!string.IsNullOrWhiteSpace(value) && value.Length > 4)
                {
                    _StockCode = value.Substring(4, value.Length - 4);
                }

            }
        }
        /// <summary>
        /// 证券名称
        /// </summary>
        private string _StockName;
        public string StockName
        {
            get { return _StockName; }
            set
            {
                _StockName = value;
            }
        }
        /// <summary>
        /// 属性
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> _SecAttr;
        public System.Collections.Generic.Dictionary<int, string> SecAttr
        {
            get { return _SecAttr; }
            set
            {
                _SecAttr = value;
            }
        }
        /// <summary>
        /// 涨停时间
        /// </summary>
        private int _Continue;
        public int Continue
        {
            get { return _Continue; }
            set
            {
                _Continue = value;
            }
        }
        /// <summary>
        /// 最新价排序
        /// </summary>
        private float _NowSort;
        /// <summary>
        /// Numeric twin of Now used for sorting; like the other sort keys it raises no change
        /// notification.
        /// </summary>
        public float NowSort
        {
            get { return _NowSort; }
            set
            {
                _NowSort = value;
            }
        }
        /// <summary>
        /// 最新价
        /// </summary>
        private string _Now;
        public string Now
        {
            get { return _Now; }
            set
            {
                _Now = value;
                OnPropertyChanged<string>(() => Now);
            }
        }
        /// <summary>
        /// 昨收价
        /// </summary>
        private string _PreClose;
        public string PreClose
        {
            get { return _PreClose; }
            set
            {
                _PreClose = value;
            }
        }
        /// <summary>
        /// 实际流通市值
        /// </summary>
        private float _RealCirculationValue;
        public float RealCirculationValue
        {
            get { return _RealCirculationValue; }
            set { _RealCirculationValue = value; }
        }
        /// <summary>
        /// 主力净量排序
        /// </summary>
        private double _BigNetVolumeSort;
        /// <summary>
        /// Holds the unscaled ratio while BigNetVolume shows it ×100; the zero-ratio placeholder
        /// sorts as 0, among real values near zero.
        /// </summary>
        public double BigNetVolumeSort
        {
            get { return _BigNetVolumeSort; }
            set
            {
                _BigNetVolumeSort = value;
            }
        }
        /// <summary>
        /// 主力净量
        /// </summary>
        private string _BigNetVolume;
        public string BigNetVolume
        {
            get { return _BigNetVolume; }
            set
            {
                _BigNetVolume = value;
                OnPropertyChanged(() => BigNetVolume);
            }
        }
        /// <summary>
        /// 主力净额排序
        /// </summary>
        private double _BigNetAmountSort;
        public double BigNetAmountSort
        {
            get { return _BigNetAmountSort; }
            set
            {
                _BigNetAmountSort = value;
            }
        }
        /// <summary>
        /// 主力净额
        /// </summary>
        private string _BigNetAmount;
        public string BigNetAmount
        {
            get { return _BigNetAmount; }
            set
            {
                _BigNetAmount = value;
            }
        }

        /// <summary>
        /// 涨跌幅排序
        /// </summary>
        private double _ChangePctSort;
        /// <summary>
        /// Percentage rounded to TpFlag decimals, 0 when the price is zero or unchanged; ChangePct
        /// shows the same value as a whole number.
        /// </summary>
        public double ChangePctSort
        {
            get { return _ChangePctSort; }
            set
            {
                _ChangePctSort = value;
            }
        }
        /// <summary>
        /// 涨跌幅
        /// </summary>
        private string _ChangePct;
        public string ChangePct
        {
            get { return _ChangePct; }
            set
            {
                _ChangePct = value;
                OnPropertyChanged(() => ChangePct);
            }
        }
        /// <summary>
        /// 下板涨停概率
        /// </summary>
        private float _NextLimitRate;
        /// <summary>
        /// Filled only by the CurrentLimitStock constructor; rows built from NFQuoteSortDesc keep
        /// 0.
        /// </summary>
        public float NextLimitRate
        {
            get { return _NextLimitRate; }
            set
            {
                _NextLimitRate = value;
                OnPropertyChanged<float>(() => this.NextLimitRate);
            }
        }
        /// <summary>
        /// 涨停板数
        /// </summary>
        private int _UpLimitNum;
        public int UpLimitNum
        {
            get { return _UpLimitNum; }
            set
            {
                _UpLimitNum = value;
                OnPropertyChanged<int>(() => this.UpLimitNum);
            }
        }
        /// <summary>
        /// 高亮色
        /// </summary>
        private Brush _RemindBackground;
        public Brush RemindBackground
        {
            get { return _RemindBackground; }
            set
            {
                _RemindBackground = value;
                // Raises the notification by a name string rather than the lambda form used
                // elsewhere, so renaming the property means updating this string.
                OnPropertyChanged("RemindBackground");
            }
        }

        /// <summary>
        /// 是否心值变化
        /// </summary>
        private bool _IsWorthChanged;
        public bool IsWorthChanged
        {
            get { return _IsWorthChanged; }
            set
            {
                _IsWorthChanged = value;

                OnPropertyChanged("IsWorthChanged");
            }
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        private int _Timestamp;
        public int Timestamp
        {
            get { return _Timestamp; }
            set
            {
                _Timestamp = value;
            }
        }
        /// <summary>
        /// 卖条
        /// </summary>
        private stLongShortTag _stShort;
        public stLongShortTag stShort
        {
            get { return _stShort; }
            set
            {
                _stShort = value;
            }
        }
        /// <summary>
        /// 买条
        /// </summary>
        private stLongShortTag _stLong;
        public stLongShortTag stLong
        {
            get { return _stLong; }
            set
            {
                _stLong = value;
            }
        }

        /// <summary>
        /// 推送标识
        /// </summary>
        private int _PushTag;
        public int PushTag
        {
            get { return _PushTag; }
            set
            {
                _PushTag = value;
                OnPropertyChanged("PushTag");
            }
        }
        #endregion

    }
}
