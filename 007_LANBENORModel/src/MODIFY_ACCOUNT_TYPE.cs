/*
 * Account change kinds numbered 1 to 15 with no gaps; the default zero names none.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 修改账户类型
    /// </summary>
    public enum MODIFY_ACCOUNT_TYPE
    {
        E_MODIFY_USER_NAME = 1,
        E_MOIDFY_PASSWORD = 2,
        E_BIND_PHONE = 3,
        E_EXCHANGE_PHONE = 4,
        /// <summary>
        /// Binding and unbinding third-party accounts use separate codes, 5 and 6.
        /// </summary>
        E_BIND_THIRD = 5,
        E_UNBIND_THIRD = 6,
        E_MODIFY_FACE = 7,
        E_MODIFY_USER_DESC = 8,
        E_MODIFY_MEMBER = 9,
        E_MODIFY_ID = 10,
        E_SAVE_XCX_PHONE = 11,
        E_MODIFY_EMAIL = 12,
        E_MODIFY_SHARESAGE = 13,
        E_MODIFY_ADDRESS = 14,
        E_MODIFY_DYJ_PHONE = 15,
    }
}
