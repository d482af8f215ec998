/*
 * Plain data holder for the index intraday popup with no behaviour; Value is kept as text while
 * PreClose is numeric.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 指数分时弹出层的数据：证券、时间、现价文本和昨收
    /// </summary>
    public class HistoryTrendModel
    {
        public string Date { get; set; }

        public string SecCode { get; set; }

        public string StockName { get; set; }

        public E_MARKET_TYPE MarketType { get; set; }

        public string Value { get; set; }

        public double PreClose { get; set; }

        public E_SEC_TYPE StockType { get; set; }
    }
}
