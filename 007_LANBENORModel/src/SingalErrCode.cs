/*
 * Signal result codes: zero is success, and every failure is negative.
 */
namespace LANBENOR.Model
{
    public enum SingalErrCode
    {
        E_SINGAL_SUCC = 0,
        E_SINGAL_NOT_LOGIN = -1,
        E_SINGAL_INVALID_STRATEGY_ID = -2,
        E_SINGAL_REPEATED_STRATEGY = -3,
        E_SINGAL_INVALID_ACT = -4,

        E_SINGAL_SVR_ERR = -99,
    }
}
