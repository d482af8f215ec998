namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// 回测委托方向（Order.side）：1 买入开仓，2 卖出
    /// </summary>
    public enum E_BT_DIRECTION
    {
        OPEN_IN = 1,
        OPEN_OUT = 2
    }
}
