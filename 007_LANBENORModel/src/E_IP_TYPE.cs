/*
 * Proxy kinds are numbered 1 to 6; an unset field defaults to 0, which names none.
 */
namespace LANBENOR.Model
{
    public enum E_IP_TYPE
    {
        E_THOTH_PROXY = 1,
        E_THOTH_SOCKET_PROXY = 2,
        E_QUOTE_SOCKET_PROXY = 3,
        E_SUBSCRIBER_SOCKET_PROXY = 4,
        E_L2QUOTE_SOCKET_PROXY = 5,
        E_L2SUBSCRIBER_SOCKET_PROXY = 6,
    }

}
