/*
 * Teaching request sub-commands numbered 0 to 2: BEGIN, TRANS, then SUBMIT.
 */
namespace LANBENOR.Model
{
    public enum TEACHING_REQ_SUB_CMD
    {
        TEACHING_REQ_SUB_CMD_BEGIN              = 0,
        TEACHING_REQ_SUB_CMD_TRANS              = 1,
        TEACHING_REQ_SUB_CMD_SUBMIT             = 2
    }
}
