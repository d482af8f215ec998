namespace LANBENOR.Model
{
    /// <summary>
    /// Period keys of NFQuoteSortDesc.mChangeStatField (up/flat/down counts over the last N trading days); the value is
    /// the number of days.
    /// </summary>
    public enum eChangeStat
    {
        E_CS_ONE_WEEK = 5,
        E_CS_TEN_DAY = 10,
        E_CS_TWENTY_DAY = 20
    }
}
