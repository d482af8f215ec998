/*
 * Teaching response sub-commands numbered 0 to 2: BEGIN, DISPLAY, then TERMINAL.
 */
namespace LANBENOR.Model
{
    public enum TEACHING_RSP_SUB_CMD
    {
        TEACHING_RSP_SUB_CMD_BEGIN              = 0,
        TEACHING_RSP_SUB_CMD_DISPLAY            = 1,
        TEACHING_RSP_SUB_CMD_TERMINAL           = 2
    }
}
