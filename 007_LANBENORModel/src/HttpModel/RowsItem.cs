/*
 * Holds one row of security data whose members fall into two groups. The first group wraps
 * explicit private fields, all strings except the licoFpLotnums list. The second group, from
 * applyCode on, is auto-implemented and adds nullable dates. No member validates, converts or
 * links to another: each setter stores exactly what it is given, and a fresh instance has every
 * string, list and date set to null.
 */
using System;
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class RowsItem
    {
        /// <summary>
        /// closeGain, openGain, gain, profit and price are strings, so a value such as "12.5" stays
        /// text. Any sorting or arithmetic has to parse it first and handle null or empty text.
        /// </summary>
        private string _closeGain;
        private string _openGain;
        private string _dayType;
        private string _status;
        private string _gain;
        private string _profit;
        private string _price;
        private string _connecteddays;
        private string _compprofile;
        private string _industry;
        /// <summary>
        /// listingdate and the other date-like fields in this group are strings, while applyDate,
        /// bidOpenDate, carryDate and rptDate below are DateTime?. The two groups need different
        /// handling when they are compared or formatted.
        /// </summary>
        private string _listingdate;
        private string _industrypegg;
        private string _industrype;
        private string _ycpe;
        private string _stockpe;
        private string _peissuea;
        private string _lwr;
        private string _lwrandate;
        private string _payday;
        private string _matchdate;
        private string _needmvalueyc;
        private string _needmvalue;
        private string _applyontyc;
        private string _applyont;
        private string _purchasedate;
        private string _shareissueon;
        private string _shareissued;
        private string _ycjg2;
        private string _ycjg1;
        private string _ycjg;
        private string _issueprice;
        private string _subcode;
        private string _trademarket;
        private string _securityname;
        /// <summary>
        /// securitycode is independent of secCode and stockCode below: setting one leaves the
        /// others unchanged, so code that fills one and reads another gets null.
        /// </summary>
        private string _securitycode;
        /// <summary>
        /// Left null by the constructor; readers must null-check it before counting or iterating.
        /// </summary>
        private List<LicoFpLotnumItem> _licoFpLotnums;
        private string _plateIdentifier;
        public RowsItem() { }
        public string closeGain { get { return _closeGain; } set { _closeGain = value; } }
        public string openGain { get { return _openGain; } set { _openGain = value; } }
        public string dayType { get { return _dayType; } set { _dayType = value; } }
        public string status { get { return _status; } set { _status = value; } }
        public string gain { get { return _gain; } set { _gain = value; } }
        public string profit { get { return _profit; } set { _profit = value; } }
        public string price { get { return _price; } set { _price = value; } }
        public string connecteddays { get { return _connecteddays; } set { _connecteddays = value; } }
        public string compprofile { get { return _compprofile; } set { _compprofile = value; } }
        public string industry { get { return _industry; } set { _industry = value; } }
        public string listingdate { get { return _listingdate; } set { _listingdate = value; } }
        public string industrypegg { get { return _industrypegg; } set { _industrypegg = value; } }
        public string industrype { get { return _industrype; } set { _industrype = value; } }
        public string ycpe { get { return _ycpe; } set { _ycpe = value; } }
        public string stockpe { get { return _stockpe; } set { _stockpe = value; } }
        public string peissuea { get { return _peissuea; } set { _peissuea = value; } }
        public string lwr { get { return _lwr; } set { _lwr = value; } }
        public string lwrandate { get { return _lwrandate; } set { _lwrandate = value; } }
        public string payday { get { return _payday; } set { _payday = value; } }
        public string matchdate { get { return _matchdate; } set { _matchdate = value; } }
        public string needmvalueyc { get { return _needmvalueyc; } set { _needmvalueyc = value; } }
        public string needmvalue { get { return _needmvalue; } set { _needmvalue = value; } }
        public string applyontyc { get { return _applyontyc; } set { _applyontyc = value; } }
        public string applyont { get { return _applyont; } set { _applyont = value; } }
        public string purchasedate { get { return _purchasedate; } set { _purchasedate = value; } }
        public string shareissueon { get { return _shareissueon; } set { _shareissueon = value; } }
        public string shareissued { get { return _shareissued; } set { _shareissued = value; } }
        public string ycjg2 { get { return _ycjg2; } set { _ycjg2 = value; } }
        public string ycjg1 { get { return _ycjg1; } set { _ycjg1 = value; } }
        public string ycjg { get { return _ycjg; } set { _ycjg = value; } }
        public string issueprice { get { return _issueprice; } set { _issueprice = value; } }
        public string subcode { get { return _subcode; } set { _subcode = value; } }
        public string trademarket { get { return _trademarket; } set { _trademarket = value; } }
        public string securityname { get { return _securityname; } set { _securityname = value; } }
        public string securitycode { get { return _securitycode; } set { _securitycode = value; } }
        public List<LicoFpLotnumItem> licoFpLotnums { get { return _licoFpLotnums; } set { _licoFpLotnums = value; } }
        public string plateIdentifier { get { return _plateIdentifier; } set { _plateIdentifier = value; } }

        // 新股日历（009 NewStockCalendar）读取的字段
        public string applyCode { get; set; }
        /// <summary>
        /// Nullable, so an absent date stays null. For example, a new instance gives
        /// applyDate.HasValue == false, and reading applyDate.Value then throws
        /// InvalidOperationException.
        /// </summary>
        public DateTime? applyDate { get; set; }
        public string applyPriceHigh { get; set; }
        public string applyPriceLow { get; set; }
        public string assetType { get; set; }
        public DateTime? bidOpenDate { get; set; }
        public string capital { get; set; }
        public DateTime? carryDate { get; set; }
        public string corporateName { get; set; }
        /// <summary>
        /// FEeffectNum, FopenPriceCur, PerAllotRatePR and PerAllotRate keep their capitalisation as
        /// written. These names are part of the public surface, so renaming them changes what
        /// callers and any name-based mapping see.
        /// </summary>
        public string FEeffectNum { get; set; }
        public string FopenPriceCur { get; set; }
        public string indusName { get; set; }
        public string latestDrawPeriod { get; set; }
        /// <summary>
        /// maxBidAmount, maxBidQty, maxBidVolume and the subMax, subMin and subLot members below
        /// are strings. Nothing here enforces bounds between them, such as a minimum staying below
        /// a maximum.
        /// </summary>
        public string maxBidAmount { get; set; }
        public string maxBidQty { get; set; }
        public string maxBidVolume { get; set; }
        public string allotRateDir { get; set; }
        public string PerAllotRatePR { get; set; }
        public string PerAllotRate { get; set; }
        public string pkindName { get; set; }
        public string preBoardNum { get; set; }
        public string prevClosePrice { get; set; }
        public string principalName { get; set; }
        public string ptypeSecCode { get; set; }
        public string referer { get; set; }
        public DateTime? rptDate { get; set; }
        public string secCode { get; set; }
        public string secTag { get; set; }
        public string stockCode { get; set; }
        public string stockIssueAvg { get; set; }
        public string subLotAmount { get; set; }
        public string subLotVolume { get; set; }
        public string subLotWay { get; set; }
        public string subMaxAmount { get; set; }
        public string subMaxVolume { get; set; }
        public string subMinAmount { get; set; }
        /// <summary>
        /// underwriteSum is also text; summing it across rows requires parsing each value first.
        /// </summary>
        public string underwriteSum { get; set; }
    }
}
