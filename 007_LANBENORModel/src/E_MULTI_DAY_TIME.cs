namespace LANBENOR.Model
{
    /// <summary>
    /// Each value is the number of days, so 3 means three days. Zero means there is no multi-day
    /// choice, and the values stop at 10.
    /// </summary>
    public enum E_MULTI_DAY_TIME
    {
        //没有多日的选择
        E_MULTI_NONE = 0,
        None = E_MULTI_NONE,
        Deflaut = E_MULTI_NONE,
        Default = E_MULTI_NONE, // 015 spellings
        MULTI_DAY_NONE = E_MULTI_NONE,
        //单日
        E_MULTI_ONE = 1,
        SINGLE_DAY = E_MULTI_ONE, // 015 spelling
        //两天
        E_MULTI_TWO = 2,
        //三天
        E_MULTI_THREE = 3,
        //四天
        E_MULTI_FOUR = 4,
        //五天
        E_MULTI_FIVE = 5,
        //六天
        E_MULTI_Six = 6,
        //七天
        E_MULTI_Seven = 7,
        //八天
        E_MULTI_Eight = 8,
        //九天
        E_MULTI_Nine = 9,
        //十天
        E_MULTI_Ten = 10,
        E_MULTI_DAY_TIME_NONE = E_MULTI_NONE,
        ONE_DAY = E_MULTI_ONE,
        normal_singleday = E_MULTI_ONE,
        // Spellings the chart code uses (same values: the number of days; FiveDayPlus lays out six days).
        _1Day = E_MULTI_ONE,
        _5Day = E_MULTI_FIVE,
        TwoDay = E_MULTI_TWO,
        ThreeDay = E_MULTI_THREE,
        FourDay = E_MULTI_FOUR,
        FiveDay = E_MULTI_FIVE,
        FiveDayPlus = E_MULTI_Six,
        // 021 (stock page) spellings.
        SingleDayData = E_MULTI_ONE,
    }
}
