namespace LANBENOR.Model
{
    /// <summary>
    /// The values equal the stock count, so there is no 2.
    /// </summary>
    public enum E_LHB_REASON_TYPE
    {
        E_LHB_REASON_ONE = 1,	// 1只
        E_LHB_REASON_THREE = 3,	// 3只
    }
}
