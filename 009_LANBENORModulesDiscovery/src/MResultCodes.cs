/*
 * One row of the winning-result table. Every value is display text.
 */
namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 新股中签结果的一行（NewStockWindow 的中签号表）
    /// </summary>
    public class MResultCodes
    {
        public string Code { get; set; }

        public string StockName { get; set; }

        public string Volume { get; set; }

        public string ResultMatchDate { get; set; }

        public string ResultMatchPrice { get; set; }

        public string ResultWinnerRate { get; set; }
    }
}
