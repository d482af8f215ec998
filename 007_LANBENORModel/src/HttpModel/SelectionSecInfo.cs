/*
 * Pairs the iTotalNum and iTotalPageNum counts, both Int32 and 0 by default, with one
 * StIAPickStockBatch object that stays null until assigned.
 */
using System;

namespace LANBENOR.Model.HttpModel
{
    public class SelectionSecInfo
    {
        private Int32 _iTotalNum;
        private Int32 _iTotalPageNum;
        private StIAPickStockBatch _stIAPickStockBatch;
        public SelectionSecInfo() { }
        public Int32 iTotalNum { get { return _iTotalNum; } set { _iTotalNum = value; } }
        public Int32 iTotalPageNum { get { return _iTotalPageNum; } set { _iTotalPageNum = value; } }
        public StIAPickStockBatch stIAPickStockBatch { get { return _stIAPickStockBatch; } set { _stIAPickStockBatch = value; } }
    }
}
