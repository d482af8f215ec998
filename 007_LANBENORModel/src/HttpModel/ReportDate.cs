/*
 * Carries one page of ReportDateRowsItem rows with total, pages, pageNo and pageSize counters.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class ReportDate
    {
        /// <summary>
        /// Unlike QryUserOrder, these counters are plain int, so a missing value and a real 0 both
        /// read as 0.
        /// </summary>
        private int _total;
        private List<ReportDateRowsItem> _rows;
        private int _pages;
        private int _pageNo;
        private int _pageSize;
        public ReportDate() { }
        public int total { get { return _total; } set { _total = value; } }
        public List<ReportDateRowsItem> rows { get { return _rows; } set { _rows = value; } }
        public int pages { get { return _pages; } set { _pages = value; } }
        public int pageNo { get { return _pageNo; } set { _pageNo = value; } }
        public int pageSize { get { return _pageSize; } set { _pageSize = value; } }
    }
}
