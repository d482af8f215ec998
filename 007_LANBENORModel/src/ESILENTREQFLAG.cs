/*
 * Flags for silent requests tied to group messages or name cards.
 */
namespace LANBENOR.Model
{
    public enum ESILENTREQFLAG
    {
        GROUPMSG_SEND_AFTER_CHOOSE_LINKMAN = 1,
        NAMECARD_SEND_AFTER_QUERY_PHONENUMBER = 2,
    }
}
