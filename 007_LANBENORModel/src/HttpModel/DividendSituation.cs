/*
 * Describes one dividend record for a security as eighteen string fields, from identifiers and
 * names through notice, record and ex-dividend dates to a cash total. Each field is exposed
 * through a get/set property that stores the value unchanged. No field is typed as a date or
 * number, so nothing here parses, compares or validates them, and any ordering of dates or
 * arithmetic on sumcashrmb has to convert the text first. Instances are listed in
 * DividendSituationData.rows.
 */
namespace LANBENOR.Model.HttpModel
{
    public class DividendSituation
    {
        private string _eid;
        private string _securitycode;
        private string _securitysname;
        /// <summary>
        /// noticedate, sharebasedate, rightregdate and exdividenddate are raw strings. Comparing
        /// them as strings orders by character, not by calendar, unless the text uses a fixed-width
        /// sortable layout.
        /// </summary>
        private string _noticedate;
        private string _sharebasedate;
        private string _assigndatetype;
        private string _schemetype;
        /// <summary>
        /// payyear is text too, so comparing it with an int needs a parse first. int.Parse throws
        /// on null and on empty text.
        /// </summary>
        private string _payyear;
        private string _assignfeature;
        private string _assignee;
        private string _assigner;
        private string _assigndscrpt;
        private string _assignprogress;
        /// <summary>
        /// paramchname also appears on FiveCustomers, but the two are separate properties and
        /// nothing links them.
        /// </summary>
        private string _paramchname;
        private string _rightregdate;
        private string _exdividenddate;
        private string _reportname;
        /// <summary>
        /// sumcashrmb holds the cash amount as a string, so a sum across rows needs each value
        /// parsed. decimal.Parse throws on null or blank text, which a caller adding rows must
        /// handle.
        /// </summary>
        private string _sumcashrmb;
        /// <summary>
        /// The constructor leaves every field null, so an instance created without data reports
        /// null for all eighteen properties.
        /// </summary>
        public DividendSituation()
        {
        }
        public string eid
        {
            get
            {
                return this._eid;
            }
            set
            {
                this._eid = value;
            }
        }
        public string securitycode
        {
            get
            {
                return this._securitycode;
            }
            set
            {
                this._securitycode = value;
            }
        }
        public string securitysname
        {
            get
            {
                return this._securitysname;
            }
            set
            {
                this._securitysname = value;
            }
        }
        public string noticedate
        {
            get
            {
                return this._noticedate;
            }
            set
            {
                this._noticedate = value;
            }
        }
        public string sharebasedate
        {
            get
            {
                return this._sharebasedate;
            }
            set
            {
                this._sharebasedate = value;
            }
        }
        public string assigndatetype
        {
            get
            {
                return this._assigndatetype;
            }
            set
            {
                this._assigndatetype = value;
            }
        }
        public string schemetype
        {
            get
            {
                return this._schemetype;
            }
            set
            {
                this._schemetype = value;
            }
        }
        public string payyear
        {
            get
            {
                return this._payyear;
            }
            set
            {
                this._payyear = value;
            }
        }
        public string assignfeature
        {
            get
            {
                return this._assignfeature;
            }
            set
            {
                this._assignfeature = value;
            }
        }
        public string assignee
        {
            get
            {
                return this._assignee;
            }
            set
            {
                this._assignee = value;
            }
        }
        public string assigner
        {
            get
            {
                return this._assigner;
            }
            set
            {
                this._assigner = value;
            }
        }
        public string assigndscrpt
        {
            get
            {
                return this._assigndscrpt;
            }
            set
            {
                this._assigndscrpt = value;
            }
        }
        public string assignprogress
        {
            get
            {
                return this._assignprogress;
            }
            set
            {
                this._assignprogress = value;
            }
        }
        public string paramchname
        {
            get
            {
                return this._paramchname;
            }
            set
            {
                this._paramchname = value;
            }
        }
        public string rightregdate
        {
            get
            {
                return this._rightregdate;
            }
            set
            {
                this._rightregdate = value;
            }
        }
        public string exdividenddate
        {
            get
            {
                return this._exdividenddate;
            }
            set
            {
                this._exdividenddate = value;
            }
        }
        public string reportname
        {
            get
            {
                return this._reportname;
            }
            set
            {
                this._reportname = value;
            }
        }
        public string sumcashrmb
        {
            get
            {
                return this._sumcashrmb;
            }
            set
            {
                this._sumcashrmb = value;
            }
        }
    }
}
