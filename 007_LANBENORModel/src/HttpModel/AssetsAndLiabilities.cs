/*
 * Holds a paged set of financial report rows. The outer class carries paging counters and a list
 * of row objects. Each row carries a report's identifying fields followed by many line items.
 * Every value in a row is a string, so arithmetic or comparison needs parsing by the caller, and a
 * field that was never set stays null. No member computes, validates or cross-checks anything.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// The four int counters start at 0 and rows starts as null, so check an unset list before
    /// enumerating it.
    /// </summary>
    public class AssetsAndLiabilities
    {
        /// <summary>
        /// total, pages, pageNo and pageSize are independent. With total 45 and pageSize 20, pages
        /// is not computed as 3 here; it holds whatever value was assigned.
        /// </summary>
        public int total
        {
            get;
            set;
        }
        /// <summary>
        /// Nothing ties the count of rows to pageSize or total, and the list may be empty.
        /// </summary>
        public List<AssetsAndLiabilitiesRowsItem> rows
        {
            get;
            set;
        }
        public int pages
        {
            get;
            set;
        }
        public int pageNo
        {
            get;
            set;
        }
        public int pageSize
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Implementing IFinancialReportDate means any member that interface declares must be supplied
    /// by a property here, so renaming or removing one can break the build.
    /// </summary>
    public class AssetsAndLiabilitiesRowsItem : IFinancialReportDate
    {
        /// <summary>
        /// eitime and reportdate are plain strings with no format check, so ordering rows by them
        /// compares text unless a caller parses them first.
        /// </summary>
        public string eitime
        {
            get;
            set;
        }
        public string reportdate
        {
            get;
            set;
        }
        public string dataajusttype
        {
            get;
            set;
        }
        public string reportsourcetype
        {
            get;
            set;
        }
        public string combinetype
        {
            get;
            set;
        }
        /// <summary>
        /// securitycode and securitysname are free text, and nothing stops two rows in one list
        /// from repeating them.
        /// </summary>
        public string securitycode
        {
            get;
            set;
        }
        public string securitysname
        {
            get;
            set;
        }
        public string trademarket
        {
            get;
            set;
        }
        /// <summary>
        /// From here on, each line item is a string rather than a number, so null, an empty string
        /// and "0" are distinct states a consumer must handle before summing.
        /// </summary>
        public string monetaryfund
        {
            get;
            set;
        }
        public string tradefasset
        {
            get;
            set;
        }
        public string billrec
        {
            get;
            set;
        }
        public string accountrec
        {
            get;
            set;
        }
        public string advancepay
        {
            get;
            set;
        }
        public string interestrec
        {
            get;
            set;
        }
        public string dividendrec
        {
            get;
            set;
        }
        public string otherrec
        {
            get;
            set;
        }
        public string inventory
        {
            get;
            set;
        }
        public string nonlassetoneyear
        {
            get;
            set;
        }
        public string otherlasset
        {
            get;
            set;
        }
        /// <summary>
        /// sumlasset and the other sum-prefixed fields are stored as given, not recomputed from the
        /// fields above them, so they can disagree with a manual total.
        /// </summary>
        public string sumlasset
        {
            get;
            set;
        }
        public string saleablefasset
        {
            get;
            set;
        }
        public string heldmaturityinv
        {
            get;
            set;
        }
        public string ltrec
        {
            get;
            set;
        }
        public string ltequityinv
        {
            get;
            set;
        }
        public string estateinvest
        {
            get;
            set;
        }
        public string fixedasset
        {
            get;
            set;
        }
        public string constructionprogress
        {
            get;
            set;
        }
        public string intangibleasset
        {
            get;
            set;
        }
        public string developexp
        {
            get;
            set;
        }
        public string goodwill
        {
            get;
            set;
        }
        public string ltdeferasset
        {
            get;
            set;
        }
        public string deferincometaxasset
        {
            get;
            set;
        }
        public string sumnonlasset
        {
            get;
            set;
        }
        public string sumasset
        {
            get;
            set;
        }
        public string stborrow
        {
            get;
            set;
        }
        public string tradefliab
        {
            get;
            set;
        }
        public string billpay
        {
            get;
            set;
        }
        public string accountpay
        {
            get;
            set;
        }
        public string advancereceive
        {
            get;
            set;
        }
        public string salarypay
        {
            get;
            set;
        }
        public string taxpay
        {
            get;
            set;
        }
        public string interestpay
        {
            get;
            set;
        }
        public string dividendpay
        {
            get;
            set;
        }
        public string otherpay
        {
            get;
            set;
        }
        public string nonlliaboneyear
        {
            get;
            set;
        }
        public string sumlliab
        {
            get;
            set;
        }
        public string ltborrow
        {
            get;
            set;
        }
        public string bondpay
        {
            get;
            set;
        }
        public string ltaccountpay
        {
            get;
            set;
        }
        public string specialpay
        {
            get;
            set;
        }
        public string anticipateliab
        {
            get;
            set;
        }
        public string deferincometaxliab
        {
            get;
            set;
        }
        public string sumnonlliab
        {
            get;
            set;
        }
        public string sumliab
        {
            get;
            set;
        }
        /// <summary>
        /// sumliabratio and debtratio are text like every other value here, and no scale is imposed
        /// on them.
        /// </summary>
        public string sumliabratio
        {
            get;
            set;
        }
        public string sharecapital
        {
            get;
            set;
        }
        public string capitalreserve
        {
            get;
            set;
        }
        public string surplusreserve
        {
            get;
            set;
        }
        public string retainedearning
        {
            get;
            set;
        }
        public string sumparentequity
        {
            get;
            set;
        }

        public string minorityequity
        {
            get;
            set;
        }
        public string sumshequity
        {
            get;
            set;
        }
        public string sumliabshequity
        {
            get;
            set;
        }
        public string debtratio
        {
            get;
            set;
        }
        /// <summary>
        /// totalrec is an independent value, not derived from billrec, accountrec or otherrec.
        /// </summary>
        public string totalrec
        {
            get;
            set;
        }
    }
}
