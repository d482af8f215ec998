/*
 * Models paged income-statement data. IncomeStatement holds one report's line items,
 * IncomeStatementData wraps a page of them with paging counters, and IncomesItem is a smaller
 * numeric summary of one period. Every IncomeStatement value is a string, and most are paired with
 * a matching ratio field. IncomesItem uses nullable doubles instead, so converting between the two
 * needs parsing plus a null or blank check.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// Implementing IFinancialReportDate lets this type be handled together with other report types
    /// through that interface.
    /// </summary>
    public class IncomeStatement : IFinancialReportDate
    {
        public string eitime { get; set; }
        public string reportdate { get; set; }
        public string dataajusttype { get; set; }
        public string reportsourcetype { get; set; }
        public string combinetype { get; set; }
        public string reporttimetype { get; set; }
        public string securitycode { get; set; }
        public string securitysname { get; set; }
        public string trademarket { get; set; }
        /// <summary>
        /// Amounts and their ratio companions are kept as strings exactly as received. Callers must
        /// parse them, and a missing value stays null rather than becoming zero.
        /// </summary>
        public string totaloperatereve { get; set; }
        public string totaloperatereveratio { get; set; }
        public string operatereve { get; set; }
        public string operatereveratio { get; set; }
        public string intreve { get; set; }
        public string intreveratio { get; set; }
        public string commreve { get; set; }
        public string commreveratio { get; set; }
        public string totaloperateexp { get; set; }
        public string totaloperateexpratio { get; set; }
        public string operateexp { get; set; }
        public string operateexpratio { get; set; }
        public string operatetax { get; set; }
        public string operatetaxratio { get; set; }
        public string saleexp { get; set; }
        public string saleexpratio { get; set; }
        public string manageexp { get; set; }
        public string manageexpratio { get; set; }
        public string financeexp { get; set; }
        public string financeexpratio { get; set; }
        public string assetdevalueloss { get; set; }
        public string assetdevaluelossratio { get; set; }
        public string investincome { get; set; }
        public string investincomeratio { get; set; }
        public string operateprofit { get; set; }
        public string operateprofitratio { get; set; }
        public string nonoperatereve { get; set; }
        public string nonoperatereveratio { get; set; }
        public string nonoperateexp { get; set; }
        public string nonoperateexpratio { get; set; }
        public string sumprofit { get; set; }
        public string sumprofitratio { get; set; }
        public string incometax { get; set; }
        public string incometaxratio { get; set; }
        public string netprofit { get; set; }
        public string netprofitratio { get; set; }
        public string parentnetprofit { get; set; }
        public string parentnetprofitratio { get; set; }
        public string minorityincome { get; set; }
        public string minorityincomeratio { get; set; }
        public string basiceps { get; set; }
        public string basicepsratio { get; set; }
        public string dilutedeps { get; set; }
        public string dilutedepsratio { get; set; }
        public string othercincome { get; set; }
        public string othercincomeratio { get; set; }
        public string parentcincome { get; set; }
        public string parentcincomeratio { get; set; }
        /// <summary>
        /// Unlike the items above it, this field has no matching ratio field.
        /// </summary>
        public string kcfjcxsyjlr { get; set; }
    }
    
    public class IncomeStatementData
    {
        /// <summary>
        /// total and pages describe the whole result set, while rows holds only the page numbered
        /// pageNo.
        /// </summary>
        public int total { get; set; }
        public List<IncomeStatement> rows { get; set; }
        public int pages { get; set; }
        public int pageNo { get; set; }
        public int pageSize { get; set; }

    }

    public class IncomesItem
    {
        public string reportdate { get; set; }
        public string reportdatedesc { get; set; }
        /// <summary>
        /// These are nullable so that a period without a figure can be told apart from a zero
        /// result.
        /// </summary>
        public double? netprofit { get; set; }
        public double? operaincome { get; set; }
    }
}
