/*
 * Declares the integer constants of the RDP sharing COM API as C# enums, one per group of related
 * values, with no behaviour of their own.
 */
namespace RDPCOMAPILib
{
    public enum __MIDL___MIDL_itf_rdpencomapi_0000_0001_0001
    {
        /// <summary>
        /// MIN and INVALID share 0, and MAX shares 3 with INTERACTIVE, so the bounds are aliases
        /// rather than extra levels.
        /// </summary>
        CTRL_LEVEL_MIN = 0,
        CTRL_LEVEL_INVALID = 0,
        CTRL_LEVEL_NONE = 1,
        CTRL_LEVEL_VIEW = 2,
        CTRL_LEVEL_INTERACTIVE = 3,
        CTRL_LEVEL_MAX = 3,


    }

    public enum __MIDL___MIDL_itf_rdpencomapi_0000_0001_0002
    {
        /// <summary>
        /// MIN aliases APP and MAX aliases CLI, so 0 and 2 each have two names.
        /// </summary>
        ATTENDEE_DISCONNECT_REASON_MIN = 0,
        ATTENDEE_DISCONNECT_REASON_APP = 0,
        ATTENDEE_DISCONNECT_REASON_ERR = 1,
        ATTENDEE_DISCONNECT_REASON_CLI = 2,
        ATTENDEE_DISCONNECT_REASON_MAX = 2,


    }

    public enum __MIDL___MIDL_itf_rdpencomapi_0000_0001_0003
    {
        CHANNEL_PRIORITY_LO = 0,
        CHANNEL_PRIORITY_MED = 1,
        CHANNEL_PRIORITY_HI = 2,

    }

    public enum __MIDL___MIDL_itf_rdpencomapi_0000_0001_0004
    {
        /// <summary>
        /// The values are distinct single bits, so both can be combined with bitwise OR.
        /// </summary>
        CHANNEL_FLAGS_LEGACY = 1,
        CHANNEL_FLAGS_UNCOMPRESSED = 2,
    }

    public enum __MIDL___MIDL_itf_rdpencomapi_0000_0001_0005
    {
        CHANNEL_ACCESS_ENUM_NONE = 0,
        CHANNEL_ACCESS_ENUM_SENDRECEIVE = 1,
    }

    public enum __MIDL___MIDL_itf_rdpencomapi_0000_0001_0006
    {
        /// <summary>
        /// Members here are unrelated numeric limits and IDs grouped together, with -1 standing for
        /// every attendee and 0 for the host.
        /// </summary>
        CONST_MAX_CHANNEL_MESSAGE_SIZE = 1024,
        CONST_MAX_CHANNEL_NAME_LEN = 8,
        CONST_MAX_LEGACY_CHANNEL_MESSAGE_SIZE = 409600,
        CONST_ATTENDEE_ID_EVERYONE = -1,
        CONST_ATTENDEE_ID_HOST = 0,
        CONST_CONN_INTERVAL = 50,
    }

    public enum __MIDL___MIDL_itf_rdpencomapi_0000_0001_0007
    {
        ATTENDEE_FLAGS_LOCAL = 1,
    }

    public enum __MIDL___MIDL_itf_rdpencomapi_0000_0001_0008
    {
        WND_FLAG_PRIVILEGED = 1,
    }

    public enum __MIDL___MIDL_itf_rdpencomapi_0000_0001_0009
    {
        APP_FLAG_PRIVILEGED = 1,
    }
}
