/*
 * Whether the user agreement is given as text (0) or as a URL (1).
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 点证交易用户协议类型
    /// </summary>
    public enum E_PAY_USER_AGREEMENT_TEXT_TYPE
    {
        E_PAY_USER_AGREEMENT_TEXT_WORD = 0,
        E_PAY_USER_AGREEMENT_TEXT_URL = 1
    }
}
