/*
 * Contract for a security entry: code, name, market, security type, a deletion flag and integer
 * creation and update time fields.
 */
namespace LANBENOR.Model
{
    public interface IProSecInfo
    {
        string guid { get; set; }
        string sDtSecCode { get; set; }
        string sName { get; set; }
        E_MARKET_TYPE MarketNo { get; set; }
        E_SEC_TYPE StockType { get; set; }
        bool isDel { get; set; }
        int iCreateTime { get; set; }
        int iUpdateTime { get; set; }
    }
}
