namespace LANBENOR.Model
{
    public enum E_ADVISE_FIELD
    {
        /// <summary>
        /// None is -1, so zero is a real advice: buy.
        /// </summary>
        E_ADVISE_NONE = -1,           //未知
        E_ADVISE_BUY  = 0,            //买入
        E_ADVISE_ADD   =  1,          //加仓
        E_ADVISE_ADD_AND_HOLD = 2,    //加仓持有
        E_ADVISE_HOLD = 3,            //持有
        E_ADVISE_REDUCE = 4,          //减仓
        E_ADVISE_EMPTY = 5,           //清仓
        E_ADVISE_CONTINUE_EMPTY = 6,   //继续清仓
    }
}
