/*
 * Event data for a chart load or update: a security code, a StockItem, an optional SecQuote, the
 * line type, the update type, the restoration type and a call-auction flag. The full constructor
 * sets all of them through the properties. CheckValid compares the quote's SecCode with a given
 * code.
 */
using System;

namespace LANBENOR.Model
{
    public class ChartDataLoadEventArgs : EventArgs
    {
        private string stockCode;
        /// <summary>
        /// 证劵代码
        /// </summary>
        public string StockCode { get => stockCode; set => stockCode = value; }


        private StockItem stockItem;
        public StockItem StockItem { get => stockItem; set => stockItem = value; }

        private SecQuote quote;
        /// <summary>
        /// 接口返回的新数据
        /// </summary>
        public SecQuote Quote { get => quote; set => quote = value; }

        private E_K_LINE_TYPE lineType;
        /// <summary>
        /// 线种类型
        /// </summary>
        public E_K_LINE_TYPE LineType { get => lineType; set => lineType = value; }

        private KlineUpdataType updateType;
        /// <summary>
        /// 更新方式
        /// </summary>
        public KlineUpdataType UpdateType { get => updateType; set => updateType = value; }

        private E_RESTORATION_TYPE restoration;
        /// <summary>
        /// 复权类别
        /// </summary>
        public E_RESTORATION_TYPE Restoration { get => restoration; set => restoration = value; }

        private bool isCallAuction;
        /// <summary>
        /// 集合竞价
        /// </summary>
        public bool IsCallAuction { get => isCallAuction; set => isCallAuction = value; }

        /// <summary>
        /// 数据项时间（StockItem.Date）
        /// </summary>
        public DateTime ItemTime => stockItem?.Date ?? default(DateTime);

        /// <summary>
        /// Leaves every reference null, the enums at their zero values and IsCallAuction false.
        /// </summary>
        public ChartDataLoadEventArgs()
        {

        }

        /// <summary>
        /// secQuote, restoration and isCallAuction are optional and default to null, None and
        /// false, so a minimal call passes four arguments.
        /// </summary>
        public ChartDataLoadEventArgs(StockItem stockItem, string stockCode, E_K_LINE_TYPE lineType, KlineUpdataType updateType, SecQuote secQuote = null,
            E_RESTORATION_TYPE restoration = E_RESTORATION_TYPE.None, bool isCallAuction = false)
        {
            StockItem = stockItem;
            Quote = secQuote;
            StockCode = stockCode;
            LineType = lineType;
            UpdateType = updateType;
            Restoration = restoration;
            IsCallAuction = isCallAuction;
        }

        public override string ToString()
        {
            // Formats StockCode, LineType, UpdateType, StockItem and Quote in that order;
            // string.Format prints a null StockItem or Quote as empty text.
            return string.Format(@"Code:{0},type:{1},startStatus:{2},res:{3},SecQuote:{4}", StockCode, LineType, UpdateType, StockItem, Quote);
        }

        public bool CheckValid(string secCode)
        {
            // An event without a quote is never valid, whatever secCode is.
            if (Quote == null)
            {
                return false;
            }
            // String == compares ordinally and case-sensitively, so "AB" and "ab" do not match; it
            // also returns true when both SecCode and secCode are null.
            return Quote.SecCode == secCode;
        }
    }
}
