namespace LANBENOR.Model
{
    /// <summary>
    /// 时间枚举
    /// </summary>
    public enum E_LHB_WIN_QRY_TIME
    {
        // 1 3个月
        E_THREE_MONTH = 1,
        // 2 半年
        E_HALF_YEAR = 2,
        // 3 一年
        E_ONE_YEAR = 3
    }
}
