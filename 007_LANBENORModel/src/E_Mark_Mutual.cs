/*
 * Mark options numbered 0 to 6; the first three are board and watchlist choices.
 */
namespace LANBENOR.Model
{
    public enum E_Mark_Mutual
    {
        KCB = 0,//科创板
        CYB = 1,//创业板
        SELFSTOCK = 2,//自选
        STRONG = 3,
        WEAK = 4,
        SinglePhoto = 5,
        TransactionData = 6
    }
}
