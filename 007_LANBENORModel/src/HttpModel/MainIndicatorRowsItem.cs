/*
 * Holds one period's main financial indicators for a security: identification and dates, per-share
 * figures, growth rates, return and margin ratios, liquidity and leverage ratios, turnover ratios,
 * net profit and revenue. Every value, including every number, is a string, so callers must parse
 * each one and handle null, empty or non-numeric text. Each value has a private field and a
 * get/set property that stores and returns it unchanged, and none is computed from another.
 * Instances are the rows of MainIndicator.
 */
namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// No explicit interface members are declared, so whatever IFinancialReportDate requires is met
    /// by the public properties of matching name declared below.
    /// </summary>
    public class MainIndicatorRowsItem : IFinancialReportDate
    {
        /// <summary>
        /// 推送时间
        /// </summary>
        private string eitimeField;

        /// <summary>
        /// 证券代码
        /// </summary>
        private string securitycodeField;

        /// <summary>
        /// 证券简称
        /// </summary>
        private string securitynameField;

        /// <summary>
        /// 咨询日期
        /// </summary>
        private string noticedateField;

        /// <summary>
        /// 报告期
        /// </summary>
        private string reportdateField;

        /// <summary>
        /// D'表示单季度，Y表示年报
        /// </summary>
        private string dataajusttypeField;

        /// <summary>
        /// 基本每股收益
        /// </summary>
        private string epsjbField;

        /// <summary>
        /// 扣除经常性损益每股收益
        /// </summary>
        private string epskcjbField;

        /// <summary>
        /// 每股净资产
        /// </summary>
        private string bpsField;

        /// <summary>
        /// 每股公积金
        /// </summary>
        private string mgzbgjField;

        /// <summary>
        /// 每股未分配利润
        /// </summary>
        private string mgwfplrField;

        /// <summary>
        /// 每股经营现金流量
        /// </summary>
        private string mgjyxjjeField;

        /// <summary>
        /// 营业收入同比增长
        /// </summary>
        private string sjltzField;

        /// <summary>
        /// 归属净利润同比增长
        /// </summary>
        private string sjlktzField;

        /// <summary>
        /// 营业总收入同比增长
        /// </summary>
        private string ystzField;

        /// <summary>
        /// 净资产收益率加权
        /// </summary>
        private string roejqField;

        /// <summary>
        /// 资产收益率
        /// </summary>
        private string roaField;

        /// <summary>
        /// 销售毛利率
        /// </summary>
        private string xsmllField;

        /// <summary>
        /// 销售净利率
        /// </summary>
        private string xsjllField;

        /// <summary>
        /// 流动比率
        /// </summary>
        private string ldField;

        /// <summary>
        /// 速动比率
        /// </summary>
        private string sdField;

        /// <summary>
        /// 资产负债率
        /// </summary>
        private string zcfzlField;

        /// <summary>
        /// 权益乘数
        /// </summary>
        private string qycsField;

        /// <summary>
        /// 产权比率
        /// </summary>
        private string cqblField;

        /// <summary>
        /// 总资产周转率
        /// </summary>
        private string toazzlField;

        /// <summary>
        /// 存货周转率
        /// </summary>
        private string chzzlField;

        /// <summary>
        /// 应收账款周转率
        /// </summary>
        private string yszkzzlField;

        /// <summary>
        /// 归属净利润
        /// </summary>
        private string parentnetprofitField;

        /// <summary>
        /// 总营收
        /// </summary>
        private string operatereveField;


        /// <summary>
        /// 推送时间
        /// </summary>
        public string eitime
        {
            // eitime is text, so ordering rows by it, as MainIndicator's rows comment describes,
            // compares strings and matches time order only when every value has the same
            // fixed-width layout.
            get
            {
                return this.eitimeField;
            }
            set
            {
                this.eitimeField = value;

            }

        }

        /// <summary>
        /// 证券代码
        /// </summary>
        public string securitycode
        {
            // Stored as given, so leading zeros in the code survive.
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
        /// 证券简称
        /// </summary>
        public string securityname
        {
            get
            {
                return this.securitynameField;
            }
            set
            {
                this.securitynameField = value;

            }

        }

        /// <summary>
        /// 咨询日期
        /// </summary>
        public string noticedate
        {
            // noticedate and reportdate are separate strings, and nothing checks that the notice
            // falls after the period it reports on.
            get
            {
                return this.noticedateField;
            }
            set
            {
                this.noticedateField = value;

            }

        }

        /// <summary>
        /// 报告期
        /// </summary>
        public string reportdate
        {
            // Held as a string, so two rows for the same period match only if their text is
            // identical; a different separator or padding makes them look like different periods.
            get
            {
                return this.reportdateField;
            }
            set
            {
                this.reportdateField = value;

            }

        }

        /// <summary>
        /// D'表示单季度，Y表示年报
        /// </summary>
        public string dataajusttype
        {
            // A free-form string rather than an enum: values other than those in the comment pass
            // through unchanged, and an equality check must use the exact case stored.
            get
            {
                return this.dataajusttypeField;
            }
            set
            {
                this.dataajusttypeField = value;

            }

        }

        /// <summary>
        /// 基本每股收益
        /// </summary>
        public string epsjb
        {
            // epsjb and epskcjb are separate strings; the class does not check that both are
            // present or how they compare.
            get
            {
                return this.epsjbField;
            }
            set
            {
                this.epsjbField = value;

            }

        }

        /// <summary>
        /// 扣除经常性损益每股收益
        /// </summary>
        public string epskcjb
        {
            get
            {
                return this.epskcjbField;
            }
            set
            {
                this.epskcjbField = value;

            }

        }

        /// <summary>
        /// 每股净资产
        /// </summary>
        public string bps
        {
            // The per-share values bps, mgzbgj, mgwfplr and mgjyxjje are independent strings; none
            // is derived from parentnetprofit, and no share count is stored from which they could
            // be.
            get
            {
                return this.bpsField;
            }
            set
            {
                this.bpsField = value;

            }

        }

        /// <summary>
        /// 每股公积金
        /// </summary>
        public string mgzbgj
        {
            get
            {
                return this.mgzbgjField;
            }
            set
            {
                this.mgzbgjField = value;

            }

        }

        /// <summary>
        /// 每股未分配利润
        /// </summary>
        public string mgwfplr
        {
            get
            {
                return this.mgwfplrField;
            }
            set
            {
                this.mgwfplrField = value;

            }

        }

        /// <summary>
        /// 每股经营现金流量
        /// </summary>
        public string mgjyxjje
        {
            get
            {
                return this.mgjyxjjeField;
            }
            set
            {
                this.mgjyxjjeField = value;

            }

        }

        /// <summary>
        /// 营业收入同比增长
        /// </summary>
        public string sjltz
        {
            // sjltz and ystz have close descriptions but are distinct values; neither falls back
            // to the other when null, so code must read the one it actually needs.
            get
            {
                return this.sjltzField;
            }
            set
            {
                this.sjltzField = value;

            }

        }

        /// <summary>
        /// 归属净利润同比增长
        /// </summary>
        public string sjlktz
        {
            get
            {
                return this.sjlktzField;
            }
            set
            {
                this.sjlktzField = value;

            }

        }

        /// <summary>
        /// 营业总收入同比增长
        /// </summary>
        public string ystz
        {
            // Growth rates are text in whatever scale the setter used, so "12.5" and "0.125" are
            // both accepted and nothing records which scale applies.
            get
            {
                return this.ystzField;
            }
            set
            {
                this.ystzField = value;

            }

        }

        /// <summary>
        /// 净资产收益率加权
        /// </summary>
        public string roejq
        {
            // roejq and roa are stored as given and are not checked against parentnetprofit or
            // each other.
            get
            {
                return this.roejqField;
            }
            set
            {
                this.roejqField = value;

            }

        }

        /// <summary>
        /// 资产收益率
        /// </summary>
        public string roa
        {
            get
            {
                return this.roaField;
            }
            set
            {
                this.roaField = value;

            }

        }

        /// <summary>
        /// 销售毛利率
        /// </summary>
        public string xsmll
        {
            // xsmll and xsjll are independent strings; no rule here keeps the net margin at or
            // below the gross margin.
            get
            {
                return this.xsmllField;
            }
            set
            {
                this.xsmllField = value;

            }

        }

        /// <summary>
        /// 销售净利率
        /// </summary>
        public string xsjll
        {
            get
            {
                return this.xsjllField;
            }
            set
            {
                this.xsjllField = value;

            }

        }

        /// <summary>
        /// 流动比率
        /// </summary>
        public string ld
        {
            // ld and sd are stored separately; by their usual definitions the quick ratio does not
            // exceed the current ratio, but this class does not enforce that.
            get
            {
                return this.ldField;
            }
            set
            {
                this.ldField = value;

            }

        }

        /// <summary>
        /// 速动比率
        /// </summary>
        public string sd
        {
            get
            {
                return this.sdField;
            }
            set
            {
                this.sdField = value;

            }

        }

        /// <summary>
        /// 资产负债率
        /// </summary>
        public string zcfzl
        {
            // zcfzl, qycs and cqbl are kept independently even though the usual identities link
            // them: a debt ratio of 60% gives an equity multiplier of 1 / (1 - 0.6) = 2.5 and a
            // debt-to-equity ratio of 0.6 / 0.4 = 1.5; nothing here recomputes or cross-checks
            // them.
            get
            {
                return this.zcfzlField;
            }
            set
            {
                this.zcfzlField = value;

            }

        }

        /// <summary>
        /// 权益乘数
        /// </summary>
        public string qycs
        {
            get
            {
                return this.qycsField;
            }
            set
            {
                this.qycsField = value;

            }

        }

        /// <summary>
        /// 产权比率
        /// </summary>
        public string cqbl
        {
            get
            {
                return this.cqblField;
            }
            set
            {
                this.cqblField = value;

            }

        }

        /// <summary>
        /// 总资产周转率
        /// </summary>
        public string toazzl
        {
            // The turnover values toazzl, chzzl and yszkzzl are strings with no period attached
            // beyond dataajusttype, so a single-quarter value and an annual value for the same
            // company are not comparable as they stand.
            get
            {
                return this.toazzlField;
            }
            set
            {
                this.toazzlField = value;

            }

        }

        /// <summary>
        /// 存货周转率
        /// </summary>
        public string chzzl
        {
            get
            {
                return this.chzzlField;
            }
            set
            {
                this.chzzlField = value;

            }

        }

        /// <summary>
        /// 应收账款周转率
        /// </summary>
        public string yszkzzl
        {
            get
            {
                return this.yszkzzlField;
            }
            set
            {
                this.yszkzzlField = value;

            }

        }

        /// <summary>
        /// 归属净利润
        /// </summary>
        public string parentnetprofit
        {
            // Parsing this text with the current culture can misread a value such as "1.5" where
            // the decimal separator is a comma; parsing with CultureInfo.InvariantCulture avoids
            // that.
            get
            {
                return this.parentnetprofitField;
            }
            set
            {
                this.parentnetprofitField = value;

            }

        }

        /// <summary>
        /// 总营收
        /// </summary>
        public string operatereve
        {
            // operatereve is text like parentnetprofit, so any margin computed from the two needs
            // both parsed and a guard against an empty or zero revenue.
            get
            {
                return this.operatereveField;
            }
            set
            {
                this.operatereveField = value;

            }

        }
    }

}
