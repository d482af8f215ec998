/*
 * Holds one large-order record for display. The constructor copies raw values from a
 * LargerOrderDesc and the security's SecQuote and derives the text columns from them once. Every
 * property setter stores the value and raises change notification through the base class's
 * OnPropertyChanged, so bound cells refresh when a property is reassigned. Raw numbers such as
 * Time sit beside their strings so the grid can sort on the number, as LargerOrderGrid does with
 * Time.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock
{
    //  大单对象
    public class LargerOrderModel : ViewModelBase
    {
        private float _PreClosePrice;

        public float PreClosePrice
        {
            get
            {
                return _PreClosePrice;
            }
            set
            {
                _PreClosePrice = value;
                base.OnPropertyChanged(() => PreClosePrice);
            }
        }

        private int _TradeDate;

        public int TradeDate
        {
            get
            {
                return _TradeDate;
            }
            set
            {
                _TradeDate = value;
                base.OnPropertyChanged(() => TradeDate);
            }
        }

        private int _Time;

        public int Time
        {
            get
            {
                return _Time;
            }
            set
            {
                _Time = value;
                base.OnPropertyChanged(() => Time);
            }
        }

        private string _TimeStr;

        public string TimeStr
        {
            get
            {
                return _TimeStr;
            }
            set
            {
                _TimeStr = value;
                base.OnPropertyChanged(() => TimeStr);
            }
        }

        private string _BuySellStr;

        public string BuySellStr
        {
            get
            {
                return _BuySellStr;
            }
            set
            {
                _BuySellStr = value;
                base.OnPropertyChanged(() => BuySellStr);
            }
        }

        private int _BSFlag;

        public int BSFlag
        {
            get
            {
                return _BSFlag;
            }
            set
            {
                _BSFlag = value;
                base.OnPropertyChanged(() => BSFlag);
            }
        }

        private int _ZBD;

        public int ZBD
        {
            get
            {
                return _ZBD;
            }
            set
            {
                _ZBD = value;
                base.OnPropertyChanged(() => ZBD);
            }
        }

        private float _Price;

        public float Price
        {
            get
            {
                return _Price;
            }
            set
            {
                _Price = value;
                base.OnPropertyChanged(() => Price);
            }
        }

        private string _PriceStr;

        public string PriceStr
        {
            get
            {
                return _PriceStr;
            }
            set
            {
                _PriceStr = value;
                base.OnPropertyChanged(() => PriceStr);
            }
        }

        private long _TradeQty;

        public long TradeQty
        {
            get
            {
                return _TradeQty;
            }
            set
            {
                _TradeQty = value;
                base.OnPropertyChanged(() => TradeQty);
            }
        }

        private string _TradeQtyStr;

        public string TradeQtyStr
        {
            get
            {
                return _TradeQtyStr;
            }
            set
            {
                _TradeQtyStr = value;
                base.OnPropertyChanged(() => TradeQtyStr);
            }
        }

        private float _TradeMoney;

        public float TradeMoney
        {
            get
            {
                return _TradeMoney;
            }
            set
            {
                _TradeMoney = value;
                base.OnPropertyChanged(() => TradeMoney);
            }
        }

        private string _TradeMoneyStr;

        public string TradeMoneyStr
        {
            get
            {
                return _TradeMoneyStr;
            }
            set
            {
                _TradeMoneyStr = value;
                base.OnPropertyChanged(() => TradeMoneyStr);
            }
        }

        private long _TradeIndex;

        public long TradeIndex
        {
            get
            {
                return _TradeIndex;
            }
            set
            {
                _TradeIndex = value;
                base.OnPropertyChanged(() => TradeIndex);
            }
        }

        /// <summary>
        /// digit is passed only to the quantity formatter; the money column uses the formatter's
        /// default.
        /// </summary>
        public LargerOrderModel(LargerOrderDesc data, SecQuote quote, int digit)
        {
            TradeDate = data.iTrade_date;
            Time = data.iTime;
            BSFlag = data.iBSFlag;
            ZBD = data.iZBD;
            Price = data.fPrice;
            // The quote's iTpFlag gives the number of decimals. With iTpFlag 2 the format is "F2",
            // so 12.346 becomes "12.35"; with 3 it stays "12.346".
            PriceStr = data.fPrice.ToString("F" + quote.iTpFlag);
            TradeQty = data.lTradeQty;
            // lTradeQty is a long, so dividing by 100 drops any remainder before formatting and
            // adding the 手 suffix: 123,456 becomes 1,234 and 99 becomes 0.
            TradeQtyStr = (data.lTradeQty / 100).ConvertToChineseUnitNumber(digit) + "手";
            TradeMoney = data.fTradeMoney;
            TradeMoneyStr = data.fTradeMoney.ConvertToChineseUnitNumber();
            TradeIndex = data.lTradeIndex;
            // Time is turned into its decimal string, converted by ConvertFromHHmmssfff and shown
            // as hours, minutes and seconds only.
            TimeStr = DateTimeUtil.ConvertFromHHmmssfff(Time.ToString()).ToString("HH:mm:ss");
            // Each flag chooses by a zero test, so any nonzero value picks the second character.
            // ZBD 0 with BSFlag 1 gives "主力主卖", and ZBD 2 with BSFlag 0 gives "主力被买".
            BuySellStr = "主力" + (ZBD == 0 ? "主" : "被") + (BSFlag == 0 ? "买" : "卖");
            // The previous close comes from the quote, not the order record, so all rows built
            // with the same quote carry the same value.
            PreClosePrice = quote.fClose;
        }
    }
}
