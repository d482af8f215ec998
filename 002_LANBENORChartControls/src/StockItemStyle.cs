/*
 * Lists the ways a K-line item can be drawn, each with a fixed numeric value.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// K 线的画法
    /// </summary>
    public enum StockItemStyle
    {
        Candle = 0,//空心阳线蜡烛图
        CandleSolid = 1,//实心蜡烛图
        America = 2,//美国线
        British = 3,//英国线
        Linear = 4,//收盘价连线
    }
}
