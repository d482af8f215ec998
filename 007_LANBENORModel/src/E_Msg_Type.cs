/*
 * Message kinds 0 to 2: command, tip and scan messages.
 */
namespace LANBENOR.Model
{
    public enum E_Msg_Type
    {
        EMT_COMMAND_MSG = 0, // 命令型消息（命令分析）
        EMT_TIPS_MSG = 1,    // 信息提示型（买卖机会）
        EMT_SCAN_MSG = 2     // 扫描类消息
    }
}
