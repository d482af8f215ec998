/*
 * Holds one stock's record as plain string properties and keeps its quote figures current for data
 * binding. SetData takes a SecQuote whose SecCode matches the raw stockCode and rewrites price,
 * pchange, turnover and PreClosePrice from it. Of those four, only price raises a change
 * notification; RemindBackground, IsWorthChanged and IsChecked notify as well. PascalCase wrappers
 * such as SecCode, StockName, Reason and Concept read and write the lowercase fields, and
 * StockCode strips the first four characters of stockCode.
 */
using LANBENOR.Utility;
using SqlSugar;
using System;
using System.Windows.Media;

namespace LANBENOR.Model.HttpModel
{
    public class OldMarketAssistantModel : ViewModelBase, IStockRemind, IStock
    {
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        private string _price;
        private string _stockCode;
        private Brush _remindBackground;
        private bool _isWorthChanged;
        private bool _isChecked;
        private int _timestamp;
        private string _preClosePrice;

        public string concept { get; set; }

        public string closeBillPercent { get; set; }

        public string createdAt { get; set; }

        public string firstCloseBillboardDate { get; set; }

        public int id { get; set; }

        public string inRankTime { get; set; }

        public string inRankUniqueCode { get; set; }

        public string industry { get; set; }

        public string isNewStock { get; set; }

        public string isOffRank { get; set; }

        public string lastCloseBillboardDate { get; set; }

        public string lastBreakBillboardDate { get; set; }

        public string lastEditTime { get; set; }

        public string mfAmt { get; set; }

        public string offRankTime { get; set; }

        public string openBoardTimes { get; set; }

        public string outstanding { get; set; }

        public string pchange { get; set; }

        public string plateNumber { get; set; }

        public string plateTimes { get; set; }

        public string price
        { 
            get=>_price;
            set {
                _price = value;
                OnPropertyChanged(nameof(price));
            }
        }

        public string reason { get; set; }

        public string source { get; set; }

        public string stockCode { get; set; }

        public string stockName { get; set; }

        public string timeToMarket { get; set; }

        public string totalPchange { get; set; }

        public string totals { get; set; }

        public string turnover { get; set; }

        public string updatedAt
        {
            get;
            set;
        }

        /// <summary>
        /// Returns stockCode minus its first four characters, so "abcd123456" yields "123456". The
        /// result is cached in _stockCode on first use, and later reads return it even if stockCode
        /// changes. A code of four characters or fewer is not stripped and reads as null while the
        /// cache is empty.
        /// </summary>
        public string StockCode
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_stockCode) && stockCode.Length > 4)
                {
                    _stockCode = stockCode.Substring(4, stockCode.Length - 4);
                }
                return _stockCode;
            }
        }

        /// <summary>
        /// Reads and writes stockCode itself, so setting it changes what SetData matches against,
        /// but it does not reset the StockCode cache.
        /// </summary>
        public string SecCode
        {
            get
            {
                return stockCode;
            }
            set
            {
                if (stockCode != value)
                {
                    stockCode = value;
                }
            }
        }

        public Brush RemindBackground
        {
            get
            {
                return _remindBackground;
            }
            set
            {
                _remindBackground = value;
                OnPropertyChanged(nameof(RemindBackground));
            }
        }

        public bool IsWorthChanged
        {
            get
            {
                return _isWorthChanged;
            }
            set
            {
                _isWorthChanged = value;
                OnPropertyChanged(nameof(IsWorthChanged));
            }
        }

        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        public int Timestamp
        {
            get
            {
                return _timestamp;
            }
            set
            {
                _timestamp = value;
            }
        }

        public string PreClosePrice
        {
            get
            {
                return _preClosePrice;
            }
            set
            {
                _preClosePrice = value;
            }
        }

        public string StockName
        {
            get
            {
                return stockName;
            }
            set
            {
                if (stockName != value)
                {
                    stockName = value;
                }
            }
        }

        /// <summary>
        /// Trims only on read; the stored reason keeps its whitespace, and a null reason reads as
        /// null.
        /// </summary>
        public string Reason
        {
            get
            {
                return reason?.Trim();
            }
            set
            {
                if (reason != value)
                {
                    reason = value;
                }
            }
        }

        public string Concept
        {
            get
            {
                return concept?.Trim();
            }
            set
            {
                if (concept != value)
                {
                    concept = value;
                }
            }
        }

        /// <summary>
        /// Ignores a null quote or a quote whose SecCode differs exactly from SecCode. When
        /// isQuoteInitTime is true, the trading-status test below counts as failed.
        /// </summary>
        public void SetData(SecQuote quote, bool isQuoteInitTime = false)
        {
            if (quote != null && SecCode == quote.SecCode)
            {
                // iTpFlag sets the decimal places for price and PreClosePrice: a value of 2 gives
                // format "f2", so 10.5 prints as 10.50.
                var precision = quote.iTpFlag;
                var format = "f" + precision;
                // A change is shown only when fNow and fClose are both nonzero and the quote is
                // either trading outside init time or priced differently from close; otherwise it
                // shows StrName.NoData. For example, fNow 10.5 and fClose 10 give 0.5 / 10 * 100 =
                // 5, which is rounded to iTpFlag places and printed with two decimals as 5.00
                // followed by StrName.Percent.
                pchange = quote.fNow != 0f && quote.fClose != 0f && (!isQuoteInitTime && quote.eSecStatus == E_SEC_TM_STATUS.STATUS_TRADE || quote.fNow - quote.fClose != 0f) ? (Math.Round((quote.fNow - quote.fClose) / quote.fClose * 100, precision)).ToString("f2") + StrName.Percent : StrName.NoData;

                price = quote.fNow.ToString(format);
                // Shows StrName.NoData only when fFhsl is zero and the quote is at init time or
                // not trading, so a zero fFhsl while trading prints 0.00. Otherwise fFhsl is
                // scaled by 100, turning 0.0345 into 3.45 plus StrName.Percent.
                turnover = (isQuoteInitTime || quote.eSecStatus != E_SEC_TM_STATUS.STATUS_TRADE) && quote.fFhsl == 0 ? StrName.NoData : Math.Round((double)(quote.fFhsl * 100f), 2).ToString("f2") + StrName.Percent;
                // A zero fClose at init time or outside trading shows StrName.NoData; any other
                // value uses the iTpFlag format.
                PreClosePrice = (isQuoteInitTime || quote.eSecStatus != E_SEC_TM_STATUS.STATUS_TRADE) && quote.fClose == 0 ? StrName.NoData : quote.fClose.ToString(format);
            }
        }
    }

}
