namespace LANBENOR.Model
{
    /// <summary>
    /// The values come in left and right pairs, so each left value is even and its right value is
    /// one higher. For example, 4 and 5 are the upward-speed pair.
    /// </summary>
    public enum E_Mark_Value
    {
        //市值左边
        E_MARKET_VALUE_LEFT = 0,

        //市值右边
        E_MARKET_VALUE_RIGHT = 1,

        //向下加速左边
        E_SPEED_DOWN_LEFT = 2,

        //向下加速右边
        E_SPEED_DOWN_RIGHT = 3,

        //向上加速左边
        E_SPEED_UP_LEFT = 4,

        //向上加速右边
        E_SPEED_UP_RIGHT = 5,

        //下跌幅度左边
        E_RATE_DOWN_LEFT = 6,

        //下跌幅度右边
        E_RATE_DOWN_RIGHT = 7,

        //上涨幅度左边
        E_RATE_UP_LEFT = 8,

        //上涨幅度右边
        E_RATE_UP_RIGHT = 9,

        // Names used as setting keys (Guid = name), so each needs a value of its own.
        RisingMarket = 10,
        FallingMarket = 11,
        turnOverMin = 12,
        turnOverMax = 13,
        RisingSpeed5MinLimitMin = 14,
        RisingSpeed5MinLimitMax = 15,
        FallingSpeed5MinLimitMin = 16,
        FallingSpeed5MinLimitMax = 17,
        RisingDayLimitMin = 18,
        RisingDayLimitMax = 19,
        FallingDayLimitMin = 20,
        FallingDayLimitMax = 21
    }
}
