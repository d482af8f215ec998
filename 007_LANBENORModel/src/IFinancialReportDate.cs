/*
 * Contract exposing a financial report date as a settable string.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 财报日期
    /// </summary>
    public interface IFinancialReportDate
    {
        string reportdate { get; set; }
    }
}
