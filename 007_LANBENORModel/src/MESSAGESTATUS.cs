/*
 * Message status codes numbered from 1; the default zero names no member.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 消息状态
    /// </summary>
    public enum MESSAGESTATUS
    {
        E_NOT_SEND = 1,
        E_SEND_PPUSH = 2,
    }
}
