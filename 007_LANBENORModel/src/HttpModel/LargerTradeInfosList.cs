/*
 * Wraps one page of LargerTradeInfo rows with the paging numbers that came with it: total count,
 * page count, current page number and page size. Each value sits in a private field behind a
 * get/set property that stores and returns it unchanged, and none is derived from another.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
   /// <summary>
   /// rows stays null until assigned and the int counts start at 0, so callers must null-check rows
   /// before iterating; pages is stored, not computed, so with total 45 and pageSize 20 the
   /// expected 3 pages holds only if the setter was given 3.
   /// </summary>
   public class LargerTradeInfosList
    {
        /// <summary>
        /// 数据总数
        /// </summary>
        private int totalField;


        /// <summary>
        /// 票数据对象列表
        /// </summary>
        private List<LargerTradeInfo> rowsField;

        /// <summary>
        /// 总页数
        /// </summary>
        private int pagesField;

        /// <summary>
        /// 当前页码
        /// </summary>
        private int pageNoField;


        /// <summary>
        /// 每页数据长
        /// </summary>
        private int pageSizeField;

        /// <summary>
        /// 数据总数
        /// </summary>
        public int total
        {
            get
            {
                return this.totalField;
            }
            set
            {
                this.totalField = value;

            }

        }

        /// <summary>
        /// 票数据对象列表
        /// </summary>
        public List<LargerTradeInfo> rows
        {
            get
            {
                return this.rowsField;
            }
            set
            {
                this.rowsField = value;
            }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int pages
        {
            get
            {
                return this.pagesField;
            }
            set
            {
                this.pagesField = value;
            }
        }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int pageNo
        {
            get
            {
                return this.pageNoField;
            }
            set
            {
                this.pageNoField = value;
            }
        }

 
        /// <summary>
        /// 每页数据长
        /// </summary>
        public int pageSize
        {
            get
            {
                return this.pageSizeField;
            }
            set
            {
                this.pageSizeField = value;
            }
        }
    }
}
