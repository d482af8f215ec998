/*
 * Holds one trade record for a security as plain values: code, date, volume and its unit, the
 * seller and buyer branch names, amount, trade count, trade price, closing price and discount
 * rate. Each value sits in a private field behind a get/set property that stores exactly what it
 * is given and returns it, with no validation, conversion or computation. Instances are the rows
 * carried by LargerTradeInfosList, which adds paging numbers around them.
 */
namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// The double members start at 0 and the string members at null until set, so an unset price or
    /// amount reads as 0 and cannot be told apart from a real zero, whereas LiftingRestrictedShares
    /// and MainCompositionDto use Nullable&lt;double&gt; to keep that distinction.
    /// </summary>
    public class LargerTradeInfo
    {
        /// <summary>
        /// 证券代码
        /// </summary>
        private string securitycodeField;

        /// <summary>
        /// 交易日期
        /// </summary>
        private string tradedateField;

        /// <summary>
        /// 成交量（万股，万份）
        /// </summary>
        private double tvolField;

        /// <summary>
        /// 量单位
        /// </summary>
        private string unitField;

        /// <summary>
        /// 卖方营业部
        /// </summary>
        private string salesnameField;

        /// <summary>
        /// 买方营业部
        /// </summary>
        private string buybuyernameNameField;

        /// <summary>
        /// 成交额（万元）
        /// </summary>
        private double tvalField;

        /// <summary>
        /// 成交笔数
        /// </summary>
        private string tnumField;

        /// <summary>
        /// 成交价格（元）
        /// </summary>
        private double priceField;

        /// <summary>
        /// 收盘价（元）
        /// </summary>
        private double closingpriceField;

        /// <summary>
        /// 折价率(%)
        /// </summary>
        private double discountrateField;

        /// <summary>
        /// 证券代码
        /// </summary>
        public string securitycode
        {
            // The code is a string, so leading zeros survive as given and nothing checks its
            // format.
            get
            {
                return this.securitycodeField;
            }
            set
            {
                this.securitycodeField = value;
               
            }

        }

        /// <summary>
        /// 交易日期
        /// </summary>
        public string tradedate
        {
            // The date is raw text with no format check, so sorting or comparing by it compares
            // strings, and "9" sorts after "10" unless every value uses the same zero-padded
            // layout.
            get
            {
                return this.tradedateField;
            }
            set
            {
                this.tradedateField = value;
            }
        }

        /// <summary>
        /// 成交量（万股，万份）
        /// </summary>
        public double tvol
        {
            // tvol is a bare number; the unit string is kept separately and nothing here converts
            // between them or checks that they agree.
            get
            {
                return this.tvolField;
            }
            set
            {
                this.tvolField = value;

            }
        }

        /// <summary>
        /// 量单位
        /// </summary>
        public string unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;

            }
        }

        /// <summary>
        /// 卖方营业部
        /// </summary>
        public string salesname
        {
            get
            {
                return this.salesnameField;
            }
            set
            {
                this.salesnameField = value;
            }
        }

        /// <summary>
        /// 买方营业部
        /// </summary>
        public string buyername
        {
            // The buyername property reads and writes buybuyernameNameField, so a search for the
            // property name will not turn up its backing field.
            get
            {
                return this.buybuyernameNameField;
            }
            set
            {
                this.buybuyernameNameField = value;
            }
        }

        /// <summary>
        /// 成交额（万元）
        /// </summary>
        public double tval
        {
            get
            {
                return this.tvalField;
            }
            set
            {
                this.tvalField = value;
            }
        }

        /// <summary>
        /// 成交笔数
        /// </summary>
        public string tnum
        {
            // Unlike the amounts and prices, tnum is a string, so a caller summing trade counts
            // must parse it and handle null or non-numeric text itself.
            get
            {
                return this.tnumField;
            }
            set
            {
                this.tnumField = value;
            }
        }

        /// <summary>
        /// 成交价格（元）
        /// </summary>
        public double price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        /// <summary>
        /// 收盘价（元）
        /// </summary>
        public double closingprice
        {
            // closingprice defaults to 0 when never set, so any caller dividing by it to derive a
            // rate must guard against that zero.
            get
            {
                return this.closingpriceField;
            }
            set
            {
                this.closingpriceField = value;
            }
        }

        /// <summary>
        /// 折价率(%)
        /// </summary>
        public double discountrate
        {
            // discountrate is stored as given and never recomputed from price and closingprice, so
            // the three can disagree: a price of 9.5 and a closingprice of 10 do not force
            // discountrate to any particular value.
            get
            {
                return this.discountrateField;
            }
            set
            {
                this.discountrateField = value;
            }
        }
    }
}
