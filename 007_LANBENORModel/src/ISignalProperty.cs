/*
 * Read-only signal fields: security code and name, integer date and type, float profit ratio.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 信号接口
    /// </summary>
    public interface ISignalProperty
    {
        string sSecCode { get; }
        string sSecName { get; }
        int iDate { get; }
        int iType { get; }
        float fProfitRatio { get; }
    }
}
