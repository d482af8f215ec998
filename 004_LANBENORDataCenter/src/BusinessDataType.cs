/*
 * Kinds of business data: BXCC, and BXZJ, which covers the whole market.
 */
namespace LANBENOR.DataCenter
{
    public enum BusinessDataType
    {
        BXCC,
        BXZJ//全市场
    }
}
