/*
 * Notify modes from 0 (never) to 3 (always), with online and offline between them.
 */
namespace LANBENOR.Model
{
    public enum E_NOTIFY_TYPE
    {
        NT_NEVER = 0,
        NT_ONLINE = 1,
        NT_OFFLINE = 2,
        NT_ALWAYS = 3
    }
}
