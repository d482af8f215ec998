/*
 * Holds the tooltip text for the strategy chart as preformatted strings. AvailTendencyChart writes
 * each field whenever the cursor moves, and every setter raises a change notification through
 * ViewModelBase so the bound tooltip refreshes.
 */
using LANBENOR.Utility;

namespace LANBENOR.Modules.QuantPlatform
{
    public class AvailTendencyToolTipModel : ViewModelBase
    {
        #region ---------------------------------------

        private string _timeStr;
        /// <summary>
        /// 时间字串
        /// </summary>
        public string timeStr
        {
            get
            {
                return _timeStr;
            }
            set
            {
                _timeStr = value;
                // The expression form names the changed property for bindings. The stored value is
                // the hovered day formatted as yyyyMMdd.
                OnPropertyChanged(() => timeStr);
            }
        }

        /// <summary>
        /// 盈亏值
        /// </summary>
        private string _ProfitLoss;
        /// <summary>
        /// The day's cash balance change, shown with two decimals.
        /// </summary>
        public string ProfitLoss
        {
            get
            {
                return _ProfitLoss;
            }
            set
            {
                _ProfitLoss = value;
                OnPropertyChanged(() => ProfitLoss);
            }
        }
        /// <summary>
        /// 策略盈亏值(%)
        /// </summary>
        private string _StrategicProfitRate;
        /// <summary>
        /// The strategy daily return as a percentage, for example 0.0123 becomes 1.23%.
        /// </summary>
        public string StrategicProfitRate
        {
            get
            {
                return _StrategicProfitRate;
            }
            set
            {
                _StrategicProfitRate = value;
                OnPropertyChanged(() => StrategicProfitRate);
            }
        }

        /// <summary>
        /// 基准盈亏值(%)
        /// </summary>
        private string _BenchmarkProfitRate;
        /// <summary>
        /// The index daily return for the same day, taken from the item's Turnover.
        /// </summary>
        public string BenchmarkProfitRate
        {
            get
            {
                return _BenchmarkProfitRate;
            }
            set
            {
                _BenchmarkProfitRate = value;
                OnPropertyChanged(() => BenchmarkProfitRate);
            }
        }

        private string _Buy;
        /// <summary>
        /// 买入金额
        /// </summary>
        public string Buy
        {
            get
            {
                return _Buy;
            }
            set
            {
                _Buy = value;
                OnPropertyChanged(() => Buy);
            }
        }
        /// <summary>
        /// 卖出金额
        /// </summary>
        private string _Sell;
        /// <summary>
        /// The sell total with two decimals, or "0" when the item has no sell value.
        /// </summary>
        public string Sell
        {
            get
            {
                return _Sell;
            }
            set
            {
                _Sell = value;
                OnPropertyChanged(() => Sell);
            }
        }
        #endregion
    }
}
