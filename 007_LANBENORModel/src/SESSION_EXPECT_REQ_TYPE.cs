/*
 * Kinds of request a session expects; zero means none in particular.
 */
namespace LANBENOR.Model
{
    public enum SESSION_EXPECT_REQ_TYPE
    {
        SESSION_EXPECT_REQ_TYPE_NONE = 0,

        SESSION_EXPECT_REQ_TYPE_AUDIO = 1, // 语音输入
        SESSION_EXPECT_REQ_TYPE_SILENT = 2, // 静默请求
    }
}
