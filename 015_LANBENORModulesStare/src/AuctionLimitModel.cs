/*
 * Holds one stock row for an auction limit-up/limit-down list as display-ready strings that notify
 * bound views when they change. Copy builds a new row from an AuctionLimitDetailInfo, and the two
 * SetData overloads later refresh the same row from live quote objects. The row's SecCode must
 * already be set, because the SecQuote overload ignores quotes for any other code. Numeric inputs
 * become text here: ratios are multiplied by 100 and get "%", amounts go through
 * ConvertToChineseUnitNumber, and most missing or zero values show as "--".
 */
using System;
using System.Linq;
using System.ComponentModel;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// 竞价涨停模型
    /// </summary>
    public class AuctionLimitModel :IStock, INotifyPropertyChanged
    {
        /// <summary>
        /// These auto-properties, like CodeStatus, IsUp and IsDown below, raise no PropertyChanged,
        /// so a bound view does not see later changes to them.
        /// </summary>
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        #region field
        /// <summary>
        /// Backing fields start as string.Empty rather than null, so bindings show blank text until
        /// Copy or SetData fills them.
        /// </summary>
        string _sec_code=string.Empty;
        string _stock_name = string.Empty;
        string _limit_up_info = string.Empty;
        string _seal_order_amount = string.Empty;
        string _seal_list_radio = string.Empty;
        string _code_status = string.Empty;
        string _seal_transaction_radio = string.Empty;
        string _quote_change = string.Empty;
        string _amount = string.Empty;
        string _hand_turnover_rate = string.Empty;
        string _volume_rate = string.Empty; 

        #endregion

        /// <summary>
        /// Raw E_CODE_STATUS value of the detail.
        /// </summary>
        public int CodeStatus { get; set; }

        /// <summary>
        /// 1 when the stock is (or was) at limit-up.
        /// </summary>
        public int IsUp { get; set; }

        /// <summary>
        /// 1 when the stock is (or was) at limit-down.
        /// </summary>
        public int IsDown { get; set; }

        /// <summary>
        /// 股票代码
        /// </summary>
        public string SecCode
        {
            get { return _sec_code; }
            set
            {
                // The setter assigns and notifies only when the text differs, so writing the same
                // value again raises no PropertyChanged; every string property in this class works
                // the same way.
                if (value != _sec_code)
                {
                    _sec_code = value;
                    OnPropertyChanged("SecCode");
                }
            }
        }

        /// <summary>
        /// 股票名称
        /// </summary>
        public string StockName
        {
            get { return _stock_name; }
            set 
            {
                if (value != _stock_name)
                {
                    _stock_name = value;
                    OnPropertyChanged("StockName");
                } 
            }
        }

        /// <summary>
        /// 涨停信息（如17天9板）
        /// </summary>
        public string sStockLimitUpInfo
        {
            get { return _limit_up_info; }
            set
            {
                if (value != _limit_up_info)
                {
                    _limit_up_info = value;
                    OnPropertyChanged("sStockLimitUpInfo");
                }
            }
        }

        /// <summary>
        /// 封单金额
        /// </summary>
        public string SealOrderAmount
        {
            get { return _seal_order_amount; }
            set
            {
                if (value != _seal_order_amount)
                {
                    _seal_order_amount = value;
                    OnPropertyChanged("SealOrderAmount");
                }
            }
        }

        /// <summary>
        /// 封撤比
        /// </summary>
        public string SealListRadio
        {
            get { return _seal_list_radio; }
            set
            {
                if (value != _seal_list_radio)
                {
                    _seal_list_radio = value;
                    OnPropertyChanged("SealListRadio");
                }
            }
        }

        /// <summary>
        /// 封停状态
        /// </summary>
        public string iCodeStatus
        {
            get { return _code_status; }
            set
            {
                if (value != _code_status)
                {
                    _code_status = value;
                    OnPropertyChanged("iCodeStatus");
                }
            }
        }

        /// <summary>
        /// 封成比
        /// </summary>
        public string SealTransactionRadio
        {
            get { return _seal_transaction_radio; }
            set
            {
                if (value != _seal_transaction_radio)
                {
                    _seal_transaction_radio = value;
                    OnPropertyChanged("SealTransactionRadio");
                }
            }
        }

        /// <summary>
        /// 涨幅
        /// </summary>
        public string QuoteChange
        {
            get { return _quote_change; }
            set
            {
                if (value != _quote_change)
                {
                    _quote_change = value;
                    OnPropertyChanged("QuoteChange");
                }
            }
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        public string Amount
        {
            get { return _amount; }
            set
            {
                if (value != _amount)
                {
                    _amount = value;
                    OnPropertyChanged("Amount");
                }
            }
        }

        /// <summary>
        /// 换手率
        /// </summary>
        public string HandTurnoverRate
        {
            get { return _hand_turnover_rate; }
            set
            {
                if (value != _hand_turnover_rate)
                {
                    _hand_turnover_rate = value;
                    OnPropertyChanged("HandTurnoverRate");
                }
            }
        }

        /// <summary>
        /// 量比
        /// </summary>
        public string VolumeRate
        {
            get { return _volume_rate; }
            set
            {
                if (value != _volume_rate)
                {
                    _volume_rate = value;
                    OnPropertyChanged("VolumeRate");
                }
            }
        }

        /// <summary>
        /// Returns null when info is null; otherwise it returns a new row whose ratios are scaled
        /// to percents, e.g. fQuoteChange 0.1 gives "10.00%". No handler can be attached while the
        /// initializer runs, so filling the properties raises no events.
        /// </summary>
        public static AuctionLimitModel Copy(AuctionLimitDetailInfo info)
        {
            AuctionLimitModel model = null;
            if (info != null)
            {
                model = new AuctionLimitModel
                 {
                     SecCode = info.sSecCode,
                     StockName = info.sCodeName,
                     sStockLimitUpInfo = string.IsNullOrWhiteSpace(info.sStockLimitUpInfo) ? "--" : info.sStockLimitUpInfo,
                     SealOrderAmount = info.fSealOrderAmount.ConvertToChineseUnitNumber(),
                     SealListRadio = ((float)Math.Round(info.fSealListRadio * 100, 2)).ToString("f2") + "%",
                     SealTransactionRadio = ((float)Math.Round(info.fSealTransactionRadio * 100, 2)).ToString("f2") + "%",
                     QuoteChange = ((float)Math.Round(info.fQuoteChange * 100, 2)).ToString("f2") + "%",
                     Amount = info.fAmount.ConvertToChineseUnitNumber(),
                     HandTurnoverRate = ((float)Math.Round(info.fHandTurnoverRate * 100, 2)).ToString("f2") + "%",
                     VolumeRate = ((float)Math.Round((double)info.fVolumeRate, 2)).ToString("f2")
                 };
                // The status text stays "--" unless the numeric code matches one of the four cases
                // in the switch.
                var temp = "--";
                E_CODE_STATUS status;

                // The int code is turned into its string and parsed back, so both numeric and
                // named forms resolve to an E_CODE_STATUS value.
                if (Enum.TryParse<E_CODE_STATUS>(info.iCodeStatus.ToString(), out status))
                {
                    switch (status)
                    {
                        case E_CODE_STATUS.UP:
                            temp = "封涨停";
                            break;
                        case E_CODE_STATUS.DOWN:
                            temp = "封跌停";
                            break;
                        case E_CODE_STATUS.UP_BREAK_BOARD:
                            temp = "涨停打开";
                            break;
                        case E_CODE_STATUS.DOWN_BREAK_BOARD:
                            temp = "跌停打开";
                            break;
                        default:
                            break;
                    }
                }
                model.iCodeStatus = temp;
                // The raw integer is kept next to the display text, so the original code stays
                // available after iCodeStatus is localized.
                model.CodeStatus = info.iCodeStatus;
                // IsUp and IsDown use the parsed status, so a code matching none of the four cases
                // sets both flags to 0.
                model.IsUp = status == E_CODE_STATUS.UP || status == E_CODE_STATUS.UP_BREAK_BOARD ? 1 : 0;
                model.IsDown = status == E_CODE_STATUS.DOWN || status == E_CODE_STATUS.DOWN_BREAK_BOARD ? 1 : 0;
            }
            return model;
        }

        /// <summary>
        /// Refreshes volume ratio, change and turnover from a live quote, and also the seal status
        /// while eSecStatus equals E_SS_INIT. A null quote or one for another SecCode is ignored,
        /// so callers can pass every quote they receive.
        /// </summary>
        public void SetData(SecQuote quote,  AUCTION_LIMIT_INFO_SET type)
        {
            if (quote == null || SecCode != quote.SecCode)
            {
                return;
            }
            // iTpFlag sets the number of rounding digits for the change; Math.Round requires a
            // value from 0 to 15 and throws otherwise.
            int digist = quote.iTpFlag;
            // A zero ratio shows "--" unless the status equals E_SS_INIT, in which case it prints
            // as "0.00".
            this.VolumeRate = quote.eSecStatus != (int)E_SEC_STATUS.E_SS_INIT && quote.fVolumeRatio == 0 ? "--" : ((float)Math.Round((double)quote.fVolumeRatio, 2)).ToString("f2");
            // The change is measured against fClose, e.g. fNow 11 and fClose 10 give 1/10*100 = 10
            // → "10.00%". A zero price shows "--", and so does an unchanged price unless the
            // status equals E_SS_INIT.
            this.QuoteChange = quote.fNow != 0 && (quote.eSecStatus == (int)E_SEC_STATUS.E_SS_INIT || quote.fNow - quote.fClose != 0) ?
                    Math.Round((double)((quote.fNow - quote.fClose) / quote.fClose * 100), digist).ToString("f2") + "%"
                    : "--";
            // The turnover uses the same E_SS_INIT rule as the volume ratio, e.g. fFhsl 0.0523
            // becomes "5.23%".
            this.HandTurnoverRate = quote.eSecStatus != (int)E_SEC_STATUS.E_SS_INIT && quote.fFhsl == 0 ? "--" : ((float)Math.Round(quote.fFhsl * 100, 2)).ToString("f2") + "%";
            // The seal text is recomputed only when both the current price and fMax are nonzero
            // and the status equals E_SS_INIT; otherwise the text from Copy is kept.
            if (quote.fNow != 0 && quote.fMax != 0 && quote.eSecStatus == (int)E_SEC_STATUS.E_SS_INIT)
            {
                // For an UP list, a price at or above fMax means the limit-up still holds. Any
                // other list type compares against fMin for limit-down.
                if (type == AUCTION_LIMIT_INFO_SET.UP)
                {
                    if (quote.fNow >= quote.fMax) { this.iCodeStatus = "封涨停"; } else { this.iCodeStatus = "涨停打开"; }
                }
                else
                {
                    if (quote.fNow <= quote.fMin) { this.iCodeStatus = "封跌停"; } else { this.iCodeStatus = "跌停打开"; }
                }
            }
          
        }

        /// <summary>
        /// Refreshes the seal, amount, change, turnover, volume ratio and limit-up fields from a
        /// sort-list row. Unlike the SecQuote overload, it does not check for null or compare
        /// SecCode, so the caller must pass the matching row.
        /// </summary>
        public void SetData(NFQuoteSortDesc quote)
        {
            decimal result = 0.00m;
            var digist = quote.iTpFlag;
            var sealList = quote.fSealListRatio;
            // A ratio whose text uses exponent notation (e.g. "1.5E-05") is parsed with
            // NumberStyles.Float to get its decimal value; other values are cast directly.
            if (sealList.ToString().Contains("E"))
            {
                sealList = quote.fSealListRatio;
                result = Convert.ToDecimal(Decimal.Parse(sealList.ToString(), System.Globalization.NumberStyles.Float));
            }
            else
            {
                result = (decimal)quote.fSealListRatio;
            }
            // The decimal is scaled without extra rounding, e.g. 0.1234 becomes 12.3400 and prints
            // "12.34%"; an exact zero shows "--".
            this.SealListRadio = result == 0 ? "--" : (result * 100).ToString("f2") + "%";
            // The seal-to-transaction ratio is scaled to a percent with "%", as in Copy.
            this.SealTransactionRadio = quote.fSealTransactionRadio == 0 ? "--" : ((float)Math.Round(quote.fSealTransactionRadio * 100, 2)).ToString("f2") + "%";
            // Zero amounts show "--" instead of a formatted zero.
            this.SealOrderAmount = quote.fSealOrderAmount == 0 ? "--" : quote.fSealOrderAmount.ConvertToChineseUnitNumber();
            this.Amount = quote.fAmout == 0 ? "--" : quote.fAmout.ConvertToChineseUnitNumber();
            // Same rule as the SecQuote overload, but the change is measured against fPreClose.
            this.QuoteChange = quote.fNow != 0 && (quote.eSecStatus == (int)E_SEC_STATUS.E_SS_INIT || quote.fNow - quote.fPreClose != 0) ?
                    Math.Round((double)((quote.fNow - quote.fPreClose) / quote.fPreClose * 100), digist).ToString("f2") + "%"
                    : "--";
            this.HandTurnoverRate = quote.eSecStatus != (int)E_SEC_STATUS.E_SS_INIT && quote.fFhsl == 0 ? "--" : ((float)Math.Round(quote.fFhsl * 100, 2)).ToString("f2") + "%";
            // Any zero ratio shows "--" here whatever the status; other values print with two
            // decimals and are not rounded first.
            this.VolumeRate = quote.fVolumeRatio == 0 ? "--" : quote.fVolumeRatio.ToString("f2");
            // Outside E_SS_INIT, an empty info string becomes "--"; while the status equals
            // E_SS_INIT, the value is copied as is, even when null or empty.
            this.sStockLimitUpInfo = quote.eSecStatus != (int)E_SEC_STATUS.E_SS_INIT && string.IsNullOrEmpty(quote.sStockLimitUpInfo) ? "--" : quote.sStockLimitUpInfo;
        }



        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name, or does nothing if there are no subscribers.
        /// The names passed by the setters must match the property names for bindings to refresh.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

    }
}
