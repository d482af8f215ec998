/*
 * Where a phone registration came from: 0 for the app and 1 for the web.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 手机登录来源
    /// </summary>
    public enum E_PHONE_REGISTER_COME_FROM
    {
        E_PHONE_REGISTER_APP = 0,
        E_PHONE_REGISTER_WEB = 1
    }
}
