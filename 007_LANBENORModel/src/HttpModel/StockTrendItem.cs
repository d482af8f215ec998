using LANBENOR.Utility;
using System;
using System.Globalization;

namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// One day of margin-trading data for a single security; every figure arrives as a string, so
    /// callers parse it.
    /// </summary>
    public class StockTrendItem
    {
        /// <summary>
        /// 股票代码
        /// </summary>
        private string _securityCode;
        /// <summary>
        /// 股票简称
        /// </summary>
        private string _securityName;
        /// <summary>
        /// 融资余额(元)
        /// </summary>
        private string _rzye;
        /// <summary>
        /// 融券余量(股)
        /// </summary>
        private string _rqye;
        /// <summary>
        /// 融资余额较前一日的变化(元)
        /// </summary>
        private string _rzyehb;
        /// <summary>
        /// 融资买入额(元)
        /// </summary>
        private string _rzmre;
        /// <summary>
        /// 融资偿付额(元)
        /// </summary>
        private string _rzche;
        /// <summary>
        /// 融券卖出量(股)
        /// </summary>
        private string _rqmcl;
        /// <summary>
        /// 融券偿还量(股)
        /// </summary>
        private string _rqchl;
        /// <summary>
        /// 前复权价格
        /// </summary>
        private string _qfqgj;
        /// <summary>
        /// 涨跌幅(%)
        /// </summary>
        private string _chg;
        /// <summary>
        /// 成交日期
        /// </summary>
        private string _tradeDate;
        /// <summary>
        /// 融资占流通A股市值比
        /// </summary>
        private string _agszbhxs;
        /// <summary>
        /// 融资融券互抵的总额和融联通卖出总额
        /// </summary>
        private string _rzrqzb;
        /// <summary>
        /// This field is never filled from tradedate and stays at DateTime.MinValue until something
        /// assigns it.
        /// </summary>
        private DateTime _dateTime;

        /// <summary>
        /// 股票代码
        /// </summary>
        public string securitycode
        {
            get { return _securityCode; }
            set { _securityCode = value; }
        }
        /// <summary>
        /// 股票简称
        /// </summary>
        public string securityname
        {
            get { return _securityName; }
            set { _securityName = value; }
        }
        /// <summary>
        /// 融资余额(元)
        /// </summary>
        public string rzye
        {
            // Amounts stay as strings so that empty or non-numeric values from the service are
            // kept as sent.
            get { return _rzye; }
            set { _rzye = value; }
        }
        /// <summary>
        /// 融券余量(股)
        /// </summary>
        public string rqye
        {
            get { return _rqye; }
            set { _rqye = value; }
        }
        /// <summary>
        /// 融资余额较前一日的变化(元)
        /// </summary>
        public string rzyehb
        {
            get { return _rzyehb; }
            set { _rzyehb = value; }
        }
        /// <summary>
        /// 融资买入额(元)
        /// </summary>
        public string rzmre
        {
            get { return _rzmre; }
            set { _rzmre = value; }
        }
        /// <summary>
        /// 融资偿付额(元)
        /// </summary>
        public string rzche
        {
            get { return _rzche; }
            set { _rzche = value; }
        }
        /// <summary>
        /// 融券卖出量(股)
        /// </summary>
        public string rqmcl
        {
            get { return _rqmcl; }
            set { _rqmcl = value; }
        }
        /// <summary>
        /// 融券偿还量(股)
        /// </summary>
        public string rqchl
        {
            get { return _rqchl; }
            set { _rqchl = value; }
        }
        /// <summary>
        /// 前复权价格
        /// </summary>
        public string qfqgj
        {
            get { return _qfqgj; }
            set { _qfqgj = value; }
        }
        /// <summary>
        /// 涨跌幅(%)
        /// </summary>
        public string chg
        {
            get { return _chg; }
            set { _chg = value; }
        }
        /// <summary>
        /// 成交日期
        /// </summary>
        public string tradedate
        {
            // This is the raw trade date; use TradeDate for the date-only form.
            get { return _tradeDate; }
            set { _tradeDate = value; }
        }
        /// <summary>
        /// 融资占流通A股市值比
        /// </summary>
        public string agszbhxs
        {
            get { return _agszbhxs; }
            set { _agszbhxs = value; }
        }
        /// <summary>
        /// 融资融券互抵的总额和融联通卖出总额
        /// </summary>
        public string rzrqzb
        {
            get { return _rzrqzb; }
            set { _rzrqzb = value; }
        }

        public DateTime DateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        /// <summary>
        /// This property is read-only and rebuilt from tradedate on every read.
        /// </summary>
        public string TradeDate
        {
            get
            {
                string stringDate = tradedate;
                DateTime dt;
                // This needs an exact match with the current culture, e.g. "2020-03-31 00:00:00"
                // becomes "2020-03-31".
                if (DateTime.TryParseExact(stringDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                {
                    stringDate = dt.ToString("yyyy-MM-dd");
                }
                // If parsing fails, for example on null or another format, the raw string is
                // returned unchanged.
                return stringDate;
            }
        }

        /// <summary>关联证券代码（两融走势图取其日K）</summary>
        public string glgroup { get; set; }

        /// <summary>009 spellings: financing balance (rzye), securities-lending balance (rqye), trade date</summary>
        public string sFinBalance => rzye;

        public string sShareBalance => rqye;

        public string sTradeDate => tradedate;
    }
}
