/*
 * Server configuration types; only 1 is named, so zero has no name.
 */
namespace LANBENOR.Model
{
    public enum SVR_COM_CONF_TYPE
    {
        SVR_COM_CONF_CYB_ZCZ_BE_ONLINE = 1, //创业板注册制上线；
    }
}
