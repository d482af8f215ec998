namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// This class only pairs a code with a short name and adds no logic.
    /// </summary>
    public class StockListItem
    {
        /// <summary>
        /// 代码
        /// </summary>
        private string _secuCode;
        /// <summary>
        /// 股票名称
        /// </summary>
        private string _secuAbbr;
        /// <summary>
        /// 代码
        /// </summary>
        public string secuCode
        {
            // The code is stored as received, with no validation.
            get { return _secuCode; }
            set { _secuCode = value; }
        }

        /// <summary>
        /// 股票名称
        /// </summary>
        public string secuAbbr
        {
            get { return _secuAbbr; }
            set { _secuAbbr = value; }
        }
    }

}
