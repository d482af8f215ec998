/*
 * Groups a name, one MQuote, a list of MQuote, an EMultiStockType, a page count and an index. Each
 * is exposed through a plain get/set property with no checks and no change notification. Nothing
 * here ties the fields to one another, so callers keep them consistent.
 */
using System;
using System.Collections.Generic;

namespace LANBENOR.Model.ComponetModel
{
    public class MMultiStock
    {
        private string _sName;
        private MQuote _stkQuote;
        private List<MQuote> _lstQuote;
        private EMultiStockType _selmethod;
        /// <summary>
        /// The page count starts at 4 until a caller assigns another value, and the setter accepts
        /// any int, including zero or a negative number.
        /// </summary>
        private int _pagecount = 4;
        /// <summary>
        /// The index starts at -1, not 0, and the setter accepts any int without checking it
        /// against ListQuote's count.
        /// </summary>
        private int _index=-1;
        public MMultiStock() 
        {

        }

        public string Name 
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }
        }

        public MQuote Quote
        {
            get
            {
                return _stkQuote;
            }
            set
            {
                _stkQuote = value;
            }
        }
        /// <summary>
        /// Returns the stored list itself, which is null until assigned, so changes made through
        /// the getter change the list this object holds.
        /// </summary>
        public List<MQuote> ListQuote
        {
            get 
            {
                return _lstQuote;
            }
            set
            {
                _lstQuote = value;
            }
        }
        public EMultiStockType MultiStockType
        {
            get
            {
                return _selmethod;
            }
            set
            {
                _selmethod = value;
            }
        }
        public int PageCount
        {
            get
            {
                return _pagecount;
            }
            set
            {
                _pagecount = value;
            }
        }
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }
    }
}
