namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// Stock reference inside a topic, with the same shape as StockListItem.
    /// </summary>
    public class TopicListStock
    {
        /// <summary>
        /// 股票代码
        /// </summary>
        private string _secuCode;
        /// <summary>
        /// 股票简称
        /// </summary>
        private string _secuAbbr;
        /// <summary>
        /// 股票代码
        /// </summary>
        public string secuCode
        {
            get { return _secuCode; }
            set { _secuCode = value; }
        }
        /// <summary>
        /// 股票简称
        /// </summary>
        public string secuAbbr
        {
            get { return _secuAbbr; }
            set { _secuAbbr = value; }
        }
    }

}
