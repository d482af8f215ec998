/*
 * Wraps one page of DividendSituation rows with the paging numbers total, pages, pageNo and
 * pageSize. It has the same paging fields as Data but types its rows as DividendSituation.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class DividendSituationData
    {
        /// <summary>
        /// The int fields default to 0, so a zero total cannot be told apart from one never
        /// assigned, and pages is never computed from total and pageSize.
        /// </summary>
        private int _total;
        /// <summary>
        /// rows starts null, so an unset page yields null rather than an empty list; check it
        /// before enumerating.
        /// </summary>
        private List<DividendSituation> _rows;
        private int _pages;
        private int _pageNo;
        private int _pageSize;
        public DividendSituationData()
        {
        }
        public int total
        {
            get
            {
                return this._total;
            }
            set
            {
                this._total = value;
            }
        }
        public List<DividendSituation> rows
        {
            get
            {
                return this._rows;
            }
            set
            {
                this._rows = value;
            }
        }
        public int pages
        {
            get
            {
                return this._pages;
            }
            set
            {
                this._pages = value;
            }
        }
        public int pageNo
        {
            get
            {
                return this._pageNo;
            }
            set
            {
                this._pageNo = value;
            }
        }
        public int pageSize
        {
            get
            {
                return this._pageSize;
            }
            set
            {
                this._pageSize = value;
            }
        }
    }
}
