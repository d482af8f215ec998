/*
 * Numbers account connection states explicitly, from 0 for unknown to 6 for error.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 账户当前状态。
    /// </summary>
    public enum AccountStatus
    {
        State_UNKNOWN = 0,
        State_CONNECTING = 1,
        State_CONNECTED = 2,
        State_LOGGEDIN = 3,
        State_DISCONNECTING = 4,
        State_DISCONNECTED = 5,
        State_ERROR = 6,
    }
}
