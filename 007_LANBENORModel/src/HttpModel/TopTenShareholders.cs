using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// One page of shareholder rows along with its paging fields.
    /// </summary>
    public class TopTenShareholders
    {
        /// <summary>
        /// 股本数总计
        /// </summary>
        private int _total;
        /// <summary>
        /// 十大股东表格数据
        /// </summary>
        private System.Collections.Generic.List<Shareholder> _rows;
        /// <summary>
        /// 总页数
        /// </summary>
        private int _pages;
        /// <summary>
        /// 当前是第几页
        /// </summary>
        private int _pageNo;
        /// <summary>
        /// 一页十条数据
        /// </summary>
        private int _pageSize;
        /// <summary>
        /// 股本数总计
        /// </summary>
        public int total
        {
            get { return _total; }
            set { _total = value; }
        }
        /// <summary>
        /// 十大股东表格数据
        /// </summary>
        public System.Collections.Generic.List<Shareholder> rows
        {
            get { return _rows; }
            set { _rows = value; }
        }
        /// <summary>
        /// 总页数
        /// </summary>
        public int pages
        {
            get { return _pages; }
            set { _pages = value; }
        }
        /// <summary>
        /// 当前是第几页
        /// </summary>
        public int pageNo
        {
            // The page base, 0 or 1, is set by the service and not by this class.
            get { return _pageNo; }
            set { _pageNo = value; }
        }
        /// <summary>
        /// 一页十条数据
        /// </summary>
        public int pageSize
        {
            // The existing note says ten per page, but the value is whatever the service sends.
            get { return _pageSize; }
            set { _pageSize = value; }
        }
    }
}
