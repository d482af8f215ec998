namespace LANBENOR.Model
{
    /// <summary>
    /// The values equal the stock count, so there is no 2.
    /// </summary>
    public enum E_LHB_REASON_TYPE
    {
        E_LHB_REASON_ONE = 1,	// 1只
        E_LHB_REASON_THREE = 3,	// 3只
        // new members used by 009 DragonTigerList (异常换手 / 按只数收盘): values colliding with none
        abnormal_turnover = 4,
        close_by_nums = 5,
    }
}
