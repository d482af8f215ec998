/*
 * Holds one page of RowsItem results along with the paging numbers pageSize, pageNo, pages and
 * total. Each is stored and returned unchanged by its property.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class Data
    {
        private int _pageSize;
        private int _pageNo;
        /// <summary>
        /// pages is not derived from total and pageSize: with total 45 and pageSize 20, pages stays
        /// 0 until something assigns 3.
        /// </summary>
        private int _pages;
        /// <summary>
        /// Null until assigned, so an unset page and an empty page are different states.
        /// </summary>
        private List<RowsItem> _rows;
        private int _total;
        public Data()
        {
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
        public List<RowsItem> rows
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
    }
}
