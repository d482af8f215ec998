/*
 * Holds one private-placement record: plan code, dates as strings, company, placement type and
 * method, planned and actual share counts, ratio, amounts raised, currency and actual issue price.
 * Numeric figures are nullable doubles, so an absent value stays null instead of 0. Dates and the
 * ratio are kept as text. IssuePrice is the only computed member; it turns the nullable issueprice
 * into display text with a yuan suffix, or into "--".
 */
using LANBENOR.Utility;
using System;

namespace LANBENOR.Model.HttpModel
{
    public class AdditionalFinaceRsp
    {
        /// <summary>
        /// 定增方案编码
        /// </summary>
        private string _financeplancode;
        public string financeplancode
        {
            get { return _financeplancode; }
            set { _financeplancode = value; }
        }

        /// <summary>
        /// 首次公告日期
        /// </summary>
        private string _noticedate;
        public string noticedate
        {
            get { return _noticedate; }
            set { _noticedate = value; }
        }

        /// <summary>
        /// 更新日期
        /// </summary>
        private string _updatedate;
        public string updatedate
        {
            get { return _updatedate; }
            set { _updatedate = value; }
        }

        /// <summary>
        /// 公司名称
        /// </summary>
        private string _companyname;
        public string companyname
        {
            get { return _companyname; }
            set { _companyname = value; }
        }

        /// <summary>
        /// 定增引进入
        /// </summary>
        private string _finatype;
        public string finatype
        {
            get { return _finatype; }
            set { _finatype = value; }
        }

        /// <summary>
        /// 发行方式
        /// </summary>
        private string _issuemethod;
        public string issuemethod
        {
            get { return _issuemethod; }
            set { _issuemethod = value; }
        }

        /// <summary>
        /// 计划发行总数
        /// </summary>
        private Nullable<double> _totalsharebissue;
        /// <summary>
        /// Share counts and amounts get no unit conversion here; they are stored exactly as
        /// assigned.
        /// </summary>
        public Nullable<double> totalsharebissue
        {
            get { return _totalsharebissue; }
            set { _totalsharebissue = value; }
        }

        /// <summary>
        /// 发行比例
        /// </summary>
        private string _issuedratio;
        public string issuedratio
        {
            get { return _issuedratio; }
            set { _issuedratio = value; }
        }

        /// <summary>
        /// 募集金额
        /// </summary>
        private Nullable<double> _sumfina;
        public Nullable<double> sumfina
        {
            get { return _sumfina; }
            set { _sumfina = value; }
        }

        /// <summary>
        /// 净筹资额
        /// </summary>
        private Nullable<double> _netsumfina;
        public Nullable<double> netsumfina
        {
            get { return _netsumfina; }
            set { _netsumfina = value; }
        }

        /// <summary>
        /// 是否认购
        /// </summary>
        private string _rengoubi;
        public string rengoubi
        {
            get { return _rengoubi; }
            set { _rengoubi = value; }
        }

        /// <summary>
        /// 发行目的
        /// </summary>
        private string _addpurexp;
        public string addpurexp
        {
            get { return _addpurexp; }
            set { _addpurexp = value; }
        }

        /// <summary>
        /// 定增货币
        /// </summary>
        private string _currency;
        public string currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        /// <summary>
        /// 实际发行均价
        /// </summary>
        private Nullable<double> _issueprice;
        public Nullable<double> issueprice
        {
            get { return _issueprice; }
            set { _issueprice = value; }
        }

        /// <summary>
        /// 实际发行总数
        /// </summary>
        private Nullable<double> _shareissued;
        public Nullable<double> shareissued
        {
            get { return _shareissued; }
            set { _shareissued = value; }
        }

        /// <summary>
        /// 发行价格
        /// </summary>
        public string IssuePrice
        {
            // Reads issueprice on every call, so the text follows any later change to that value.
            get
            {
                // A null price skips formatting and falls through to "--".
                if (issueprice != null)
                {
                    // The format "#.##" keeps at most two decimals, drops trailing zeros and uses
                    // the current culture's decimal separator: 8.5 becomes "8.5" and 10.0 becomes
                    // "10". The text is then passed through GetSafeContent with "--" as its
                    // argument.
                    var price = issueprice.Value.ToString("#.##").GetSafeContent("--");
                    // Only text other than "--" gets the yuan suffix, so 8.5 is shown as "8.5元".
                    if (price != "--")
                        return price + "元";
                }
                // Reached when issueprice is null or the formatted text equals "--". Either way
                // the caller always gets a non-null string.
                return "--";
            }
        }
    }
}
